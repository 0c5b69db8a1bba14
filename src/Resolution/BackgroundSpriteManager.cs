/*
 * Picks a background sprite for the current stage and puts it on this object's SpriteRenderer
 * once, at Start. The Resources path joins the folder for the resolution that ResolutionManager
 * matched with a per-stage file name.
 */
using StageNS.Manager;
using UnityEngine;
using Utility;

namespace Resolution
{
    public class BackgroundSpriteManager : MonoBehaviour
    {
        SpriteRenderer spriteRenderer;
        private void Start()
        {
            spriteRenderer = GetComponent<SpriteRenderer>();
            InitSprite();
        }

        private void InitSprite()
        {
            // The stage comes from LevelBuilder, so the sprite matches the level being built when
            // this object starts.
            var stage = LevelBuilder.Instance.CurrentStage;
            var sprite = Resources.Load<Sprite>(BackgroundPath(stage));
            spriteRenderer.sprite = sprite;
        }

        private string BackgroundPath(int stage)
        {
            // Path.Combine joins the folder and the file name with the platform separator;
            // Resources.Load expects a path relative to a Resources folder and no extension.
            return System.IO.Path.Combine(HelperPath.Background.Sprite(
                ResolutionManager.Instance.Result.Screen),GetBackgroundName(stage));
        }

        private string GetBackgroundName(int stage)
        {
            // Stage 5 has no sprite of its own and reuses Background_4; any other stage N maps to
            // Background_N, for example 3 gives Background_3.
            if (stage == 5) return string.Format("Background_{0}",4);
            return string.Format("Background_{0}", stage);
        }

    }
}
