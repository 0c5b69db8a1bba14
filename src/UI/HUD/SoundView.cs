/*
 * Controls one sound channel's mode icon and a row of volume bar images, starting from the mode
 * and volume of the SoundManager server for its soundType. Toggling the mode sets the volume to 0
 * or to a default of 0.2. A slider change to 0 switches the mode to silent, and any other value
 * switches a silent channel back to voice. Every change is reported through the static ChangeMode
 * and OnChangeVolume events, tagged with volumeType.
 */
using Manager;
using Sound;
using UnityEngine;
using UnityEngine.UI;

namespace UI.HUD
{
	public class SoundView : MonoBehaviour
	{
		public delegate void Mode(VolumeType type, VolumeMode mode);

		public delegate void Volume(VolumeType type, float volume);

		[SerializeField]
		private SoundType soundType;

		[SerializeField]
		private VolumeType volumeType;

		[SerializeField]
		private Image image;

		[Header("Icon")]
		[SerializeField]
		private Sprite enableSprite;

		[SerializeField]
		private Sprite disableSprite;

		[Header("Volume Sprite")]
		[SerializeField]
		private Sprite enableVolumeSprite;

		[SerializeField]
		private Sprite disableVolumeSprite;

		[SerializeField]
		private Image[] volumeImages;

		private float currentVolume;

		private const float defaultVolume = 0.2f;

		private VolumeMode currentMode;

		public static event Mode ChangeMode;

		public static event Volume OnChangeVolume;

		private void OnChangeModeReport(VolumeMode mode)
		{
			if (!object.ReferenceEquals(ChangeMode, null))
			{
				ChangeMode(volumeType, mode);
			}
		}

		private void OnChangeVolumeReport(float volume)
		{
			if (!object.ReferenceEquals(OnChangeVolume, null))
			{
				OnChangeVolume(volumeType, volume);
			}
		}

		private void Start()
		{
			currentVolume = SoundManager.Instance.GetServer(soundType).Volume;
			currentMode = SoundManager.Instance.GetServer(soundType).Mode;
			SetIconSprite(currentMode);
			RegulateVolumeImages(currentVolume);
		}

		private void SetIconSprite(VolumeMode mode)
		{
			// Any mode whose underlying value is not zero shows the disabled sprite.
			image.sprite = ((mode != 0) ? disableSprite : enableSprite);
		}

		public void OnClickMode()
		{
			// Voice becomes silent, and every other mode becomes voice.
			currentMode = ((currentMode == VolumeMode.voice) ? VolumeMode.silent : VolumeMode.voice);
			SetIconSprite(currentMode);
			SetVolumeAfterChangeMode(currentMode);
			OnChangeModeReport(currentMode);
		}

		private void SetVolumeAfterChangeMode(VolumeMode mode)
		{
			if (mode == VolumeMode.silent)
			{
				SetVolume(0f);
			}
			else if (mode == VolumeMode.voice)
			{
				SetVolume(defaultVolume);
			}
		}

		public void OnVolumeChanged(float volume)
		{
			// All bars are set to disabled first, because RegulateVolumeImages only sets the lower
			// bars and would leave higher bars lit after a decrease.
			SetVolumeImages(disableVolumeSprite, volumeImages.Length);
			MaybeChangeMode(volume);
			currentVolume = volume;
			SetVolume(currentVolume);
		}

		private void MaybeChangeMode(float volume)
		{
			// Only an exact 0 counts as silent; a small value such as 0.1 keeps or restores voice.
			if (volume == 0f)
			{
				currentMode = VolumeMode.silent;
				OnChangeModeReport(VolumeMode.silent);
			}
			else if (currentMode == VolumeMode.silent)
			{
				currentMode = VolumeMode.voice;
				OnChangeModeReport(VolumeMode.voice);
			}
			SetIconSprite(currentMode);
		}

		private void SetVolume(float volume)
		{
			RegulateVolumeImages(volume);
			OnChangeVolumeReport(volume);
		}

		private void RegulateVolumeImages(float volume)
		{
			// Five bars cover the full range, so 0.2 lights one bar, 0.65 truncates to three, and
			// anything below 0.2 lights none.
			int litCount = (int)(volume * 5f);
			if (litCount == 0)
			{
				// A count of zero sets every bar to the disabled sprite.
				SetVolumeImages(disableVolumeSprite, volumeImages.Length);
			}
			else
			{
				SetVolumeImages(enableVolumeSprite, litCount);
			}
		}

		private void SetVolumeImages(Sprite sprite, int Lenght)
		{
			for (int i = 0; i < Lenght; i++)
			{
				volumeImages[i].sprite = sprite;
			}
		}
	}
}
