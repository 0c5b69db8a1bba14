/*
 * Scene states covering resource preparation, home, maps, shop, zombie list and level.
 */
namespace Manager {
    public enum SceneState {
        PreparingResources,
        Home,
        Maps,
        Shop,
        ZombieList,
        Level
    }
}
