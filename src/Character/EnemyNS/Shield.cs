/*
 * Tracks a shield's HP and shows what is left as sprite opacity, so a full shield is opaque and a
 * broken one is transparent. Init sets the HP and, optionally, the scale. OnDamage subtracts
 * damage and reports whether the shield broke. Jumping up hides the shield, and ending intonjutsu
 * restores its opacity, unless the shield is already broken.
 */
namespace Character.EnemyNS
{
    using UnityEngine;
    using Interface;

    public class Shield : MonoBehaviour, IShield, IIntonjustuListener, IJumpListener
    {
        public float CurrentHp { get; private set; }

        public float HP;

        SpriteRenderer Sr;

        void Awake()
        {
            MaybeSetSprite();
        }

        void MaybeSetSprite()
        {
            if (ReferenceEquals(Sr, null))
            {
                Sr = GetComponent<SpriteRenderer>();
            }
        }

        public void Init(float hp, Vector3 scale)
        {
            SetHp(hp);
            transform.localScale = scale;
        }

        void SetHp(float HP)
        {
            this.HP = HP;
            CurrentHp = HP;
            // Init may come before Awake, so the renderer is looked up before its first use.
            MaybeSetSprite();
            Sr.color = new Color(1, 1, 1, GetAlpha());
        }

        bool IsDeath()
        {
            return CurrentHp <= 0;
        }

        public bool OnDamage(float Damaged)
        {
            CurrentHp -= Damaged;

            Sr.color = new Color(1, 1, 1, GetAlpha());

            // Returns true once HP reaches zero or below, and damage past zero is not clamped.
            return IsDeath();
        }

        float GetAlpha()
        {
            // Example: an HP of 50 with 20 left gives an alpha of 0.4.
            return (CurrentHp / HP);
        }

        public void Init(float hp)
        {
            SetHp(hp);
        }

        public void OnIntonjutsu(bool intonjutsu)
        {
            if (IsDeath() || intonjutsu) { return; }
            Sr.color = new Color(1, 1, 1, GetAlpha());
        }

        public void OnJump(Jump jump)
        {
            if (IsDeath() || jump == Jump.Down) { return; }
            Sr.color = new Color(1, 1, 1, 0);
        }
    }
}
