/*
 * Button actions, mostly navigation targets such as shop, maps, home and next level, plus pause,
 * resume and restart.
 */
namespace UI.ButtonNS {
    public enum ButtonEnum {
        ToPause,
        ToResume,
        ToRestart,
        ToShop,
        ToMaps,
        ToHome,
        ToOption,
        ToGamePlay,
        ToStages,
        ToNextLevel,
        ToCredit,
        ToZombieList,
        ToPrivacyPolicy
    }
}
