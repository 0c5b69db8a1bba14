using System;
using UnityEngine;

namespace General.Data {
    // Front and back wall sprites per upgrade order; null when the order has no sprite.
    [Serializable]
    public struct WallImage {
        public Sprite[] front;
        public Sprite[] back;

        public Sprite GetFrontImage(int upgradeOrder) {
            return GetImage(front, upgradeOrder);
        }

        public Sprite GetBackImage(int upgradeOrder) {
            return GetImage(back, upgradeOrder);
        }

        Sprite GetImage(Sprite[] images, int upgradeOrder) {
            if (images == null || upgradeOrder < 0 || upgradeOrder >= images.Length) {
                return null;
            }
            return images[upgradeOrder];
        }
    }
}
