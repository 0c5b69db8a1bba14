using Support.Language;
using System;
using UnityEngine;

namespace General.Data {
    // Sprite table of languages; null when the language has no entry.
    [Serializable]
    public struct LanguageImages {
        public LanguageImage[] images;

        public Sprite GetSprite(Language name) {
            for (int i = 0; images != null && i < images.Length; i++) {
                if (images[i].name == name) {
                    return images[i].image;
                }
            }
            return null;
        }
    }
}
