/*
 * Serializable pair that links a Language value to a Sprite for Unity serialization.
 */
using Support.Language;
using System;
using UnityEngine;

namespace General.Data {
    [Serializable]
    public struct LanguageImage {
        public Language name;
        public Sprite image;
    }
}
