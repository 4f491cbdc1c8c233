namespace objlib {
    public class DrawTime {
        public bool IsTimeSpan { get; set; }
        public Periods Period { get; set; }
    }

    /// <summary>
    /// The draw periods; as an int, each is the draw's hour after midnight.
    /// </summary>
    public enum Periods {
        PM1 = 13,
        PM9 = 21
    }
}
