/*
 * Internal callback that passes a single bool to OnIntonjutsu.
 */
namespace Character.EnemyNS.Interface {
    internal interface IIntonjustuListener {
        void OnIntonjutsu(bool intonjutsu);
    }
}
