/*
 * ResetImage sets both the total and the current value; UpdateImage then passes only the current
 * value.
 */
namespace UI.HUD {

    public interface IProgressBar {
        void ResetImage(float total, float current);

        void UpdateImage(float current);
    }
}
