/*
 * Caches one texture in player preferences as a Base64 PNG string, with its width and height under
 * separate keys, and rebuilds it on request as a sprite. SetTexture writes when nothing is stored
 * or when the new PNG encoding differs from the stored string. GetBackgroundFromByte decodes the
 * stored string and returns null when nothing was stored.
 */
using UnityEngine;
using Utility;
namespace LocalAds.Manager
{
    public class TextureAssetManager
    {
        private static TextureAssetManager instance = null;
        public static TextureAssetManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TextureAssetManager();
                }
                return instance;
            }
        }

        private const string textureHeightKey = "Height";
        private const string textureWidthKey = "Width";
        private const string textureKey = "textureKey";

        public void SetTexture(Texture2D texture)
        {
            if (!PlayerPrefsCenter.Instance.HasKey(textureKey))
            {
                SaveTexture(texture);
            }
            else
            {
                CheckTexture(texture);
            }
        }

        private void CheckTexture(Texture2D texture)
        {
            // Comparing Base64 text means only byte-identical PNG output counts as unchanged; when
            // they differ, SaveTexture encodes the texture a second time.
            byte[] textureBytes = texture.EncodeToPNG();

            string encoded = System.Convert.ToBase64String(textureBytes);
            string saved = PlayerPrefsCenter.Instance.GetString(textureKey);
            if (encoded != saved)
            {
                SaveTexture(texture);
            }
        }

        private void SaveTexture(Texture2D texture)
        {
            byte[] textureBytes = texture.EncodeToPNG();

            string base64String = System.Convert.ToBase64String(textureBytes);//Convert to base64string  
            PlayerPrefsCenter.Instance.SaveString(textureKey, base64String);
            // The size is stored next to the image string so GetBackgroundFromByte can create a
            // texture of that size before loading the bytes.
            PlayerPrefsCenter.Instance.SaveInt(textureHeightKey, texture.height);
            PlayerPrefsCenter.Instance.SaveInt(textureWidthKey, texture.width);
        }

        public Sprite GetBackgroundFromByte()
        {
            if (PlayerPrefsCenter.Instance.HasKey(textureKey))
            {
                int height, width;
                string base64String = PlayerPrefsCenter.Instance.GetString(textureKey);
                byte[] textureBytes = System.Convert.FromBase64String(base64String);
                height = PlayerPrefsCenter.Instance.GetInt(textureHeightKey);
                width = PlayerPrefsCenter.Instance.GetInt(textureWidthKey);
                var texture = new Texture2D(width, height);
                // LoadImage resizes the texture to the PNG's own dimensions, so the stored width
                // and height only set the initial size.
                texture.LoadImage(textureBytes);


                var rect = new Rect(0, 0, texture.width, texture.height);
                // The rect covers the whole loaded texture, and a zero Vector2 puts the pivot at
                // the bottom-left corner.
                var sprite = Sprite.Create(texture, rect, new Vector2());

                return sprite;
            }
            else return null;

        }

    }
}
