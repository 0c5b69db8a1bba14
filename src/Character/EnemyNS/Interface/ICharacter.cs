/*
 * Read-only contract for an enemy character: identity, type enums, combat stats, resource data,
 * head and foot positions, a transform and an enemy list, plus a sameness check and model setup.
 */
using Character.EnemyNS;
using Character.EnemyNS.Enum;
using General.Model;
using StageNS.Models;
using UnityEngine;

namespace Character.EnemyNS.Interface {
    public interface ICharacter {
        string Name {
            get;
        }

        int InstanceID {
            get;
        }

        int Id {
            get;
        }

        EnemySupportType SupportType {
            get;
        }

        EnemyDivision Division {
            get;
        }

        MovementType MovementType {
            get;
        }

        ExtendType ExtendType {
            get;
        }

        float HP {
            get;
        }

        float HPShield {
            get;
        }

        float RateAttack {
            get;
        }

        /// <summary>
        /// Array of attack ranges; this contract does not fix its length.
        /// </summary>
        float[] RangesAttack {
            get;
        }

        float Damage {
            get;
        }

        float Speed {
            get;
        }

        EnemyResource EnemyResource {
            get;
        }

        Vector3 HeadPos {
            get;
        }

        FuList<EnemyModel> Enemies {
            get;
        }

        Vector3 FootPos {
            get;
        }

        Transform mTransform {
            get;
        }

        bool IsSame(ICharacter iCharacter);

        /// <summary>
        /// Receives the raw EnemyModel and the EnemyDataModel together in one call.
        /// </summary>
        void InitModel(EnemyModel rawModel, EnemyDataModel model);
    }
}
