namespace objlib {
    /// <summary>
    /// How a game is played: how many numbers are picked, and from which set.
    /// </summary>
    public class Way {
        public int Picks { get; set; }
        public BallSet FirstSet { get; set; }
    }

    /// <summary>
    /// The numbers a pick may take, MinBall to MaxBall inclusive.
    /// </summary>
    public class BallSet {
        public int MinBall { get; set; }
        public int MaxBall { get; set; }
        public bool AllowDuplication { get; set; }
    }
}
