using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

public partial class Ouija : MonoBehaviour
{
    [System.Serializable]
    internal sealed partial class RoutineGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Ouija owner;

        /// <summary>
        /// Keeps the Ouija component that the routine belongs to, so every enumerator created from
        /// this generator works on that same object.
        /// </summary>
        public RoutineGenerator(Ouija self_)
        {
            owner = self_;
        }

        /// <summary>
        /// Each call builds a fresh enumerator, so two enumerations of one generator never share
        /// step state; only the owner reference is passed on.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new RoutineEnumerator(owner);
        }
        
        [System.Serializable]
        internal sealed partial class RoutineEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// The fields come in time/position pairs numbered 1 to 78, one pair per step. Being
            /// fields rather than locals, they keep their values across the pauses between steps,
            /// since the enumerator object is the only thing that survives between resumptions.
            /// </summary>
            internal float time1;
            /// <summary>
            /// A Vector3 is a struct, so each position field holds its own copy. Changing one later
            /// leaves the other fields and the owner's transform untouched.
            /// </summary>
            internal Vector3 position1;
            internal float time2;
            internal Vector3 position2;
            internal float time3;
            internal Vector3 position3;
            internal float time4;
            internal Vector3 position4;
            internal float time5;
            internal Vector3 position5;
            internal float time6;
            internal Vector3 position6;
            internal float time7;
            internal Vector3 position7;
            internal float time8;
            internal Vector3 position8;
            internal float time9;
            internal Vector3 position9;
            internal float time10;
            internal Vector3 position10;
            internal float time11;
            internal Vector3 position11;
            internal float time12;
            internal Vector3 position12;
            internal float time13;
            internal Vector3 position13;
            internal float time14;
            internal Vector3 position14;
            internal float time15;
            internal Vector3 position15;
            internal float time16;
            internal Vector3 position16;
            internal float time17;
            internal Vector3 position17;
            internal float time18;
            internal Vector3 position18;
            internal float time19;
            internal Vector3 position19;
            internal float time20;
            internal Vector3 position20;
            internal float time21;
            internal Vector3 position21;
            internal float time22;
            internal Vector3 position22;
            internal float time23;
            internal Vector3 position23;
            internal float time24;
            internal Vector3 position24;
            internal float time25;
            internal Vector3 position25;
            internal float time26;
            internal Vector3 position26;
            internal float time27;
            internal Vector3 position27;
            internal float time28;
            internal Vector3 position28;
            internal float time29;
            internal Vector3 position29;
            internal float time30;
            internal Vector3 position30;
            internal float time31;
            internal Vector3 position31;
            internal float time32;
            internal Vector3 position32;
            internal float time33;
            internal Vector3 position33;
            internal float time34;
            internal Vector3 position34;
            internal float time35;
            internal Vector3 position35;
            internal float time36;
            internal Vector3 position36;
            internal float time37;
            internal Vector3 position37;
            internal float time38;
            internal Vector3 position38;
            internal float time39;
            internal Vector3 position39;
            internal float time40;
            internal Vector3 position40;
            internal float time41;
            internal Vector3 position41;
            internal float time42;
            internal Vector3 position42;
            internal float time43;
            internal Vector3 position43;
            internal float time44;
            internal Vector3 position44;
            internal float time45;
            internal Vector3 position45;
            internal float time46;
            internal Vector3 position46;
            internal float time47;
            internal Vector3 position47;
            internal float time48;
            internal Vector3 position48;
            internal float time49;
            internal Vector3 position49;
            internal float time50;
            internal Vector3 position50;
            internal float time51;
            internal Vector3 position51;
            internal float time52;
            internal Vector3 position52;
            internal float time53;
            internal Vector3 position53;
            internal float time54;
            internal Vector3 position54;
            internal float time55;
            internal Vector3 position55;
            internal float time56;
            internal Vector3 position56;
            internal float time57;
            internal Vector3 position57;
            internal float time58;
            internal Vector3 position58;
            internal float time59;
            internal Vector3 position59;
            internal float time60;
            internal Vector3 position60;
            internal float time61;
            internal Vector3 position61;
            internal float time62;
            internal Vector3 position62;
            internal float time63;
            internal Vector3 position63;
            internal float time64;
            internal Vector3 position64;
            internal float time65;
            internal Vector3 position65;
            internal float time66;
            internal Vector3 position66;
            internal float time67;
            internal Vector3 position67;
            internal float time68;
            internal Vector3 position68;
            internal float time69;
            internal Vector3 position69;
            internal float time70;
            internal Vector3 position70;
            internal float time71;
            internal Vector3 position71;
            internal float time72;
            internal Vector3 position72;
            internal float time73;
            internal Vector3 position73;
            internal float time74;
            internal Vector3 position74;
            internal float time75;
            internal Vector3 position75;
            internal float time76;
            internal Vector3 position76;
            internal float time77;
            internal Vector3 position77;
            internal float time78;
            internal Vector3 position78;
            /// <summary>
            /// Back-reference to the Ouija component the routine works on. It is set once in the
            /// constructor and never null-checked here, so a null owner would only surface later,
            /// when the routine reaches it.
            /// </summary>
            internal Ouija owner;
            
            /// <summary>
            /// Only the owner is set here. Every time and position field starts at its default, 0
            /// and Vector3.zero, until the routine assigns it.
            /// </summary>
            public RoutineEnumerator(Ouija self_)
            {
                owner = self_;
            }
        }
    }
}
