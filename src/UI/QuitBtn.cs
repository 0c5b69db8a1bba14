/*
 * Quit dialog values: Yes, No, and a WantToQuit request.
 */
namespace UI {

    public enum QuitBtn {
        Yes,
        No,
        WantToQuit
    }
}
