/*
 * Window states, open or close; open is zero and therefore the default.
 */
namespace UI {

    public enum WindowState {
        open,
        close
    }
}
