/*
 * Declares a readable and writable Game reference that an implementing page holds.
 */
using objlib;

namespace zalvono.Pages {
    public interface IGameProvider {
        Game GameReference { get; set; }
    }
}
