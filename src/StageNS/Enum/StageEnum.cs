/*
 * Stages one to five; explicit values start at 1, so zero names no member.
 */
namespace StageNS.Enum {
    public enum StageEnum {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Fifth = 5
    }
}
