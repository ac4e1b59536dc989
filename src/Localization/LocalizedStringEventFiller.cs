using UnityEngine;
using UnityEngine.Localization.Components;
using TMPro;

namespace Localization {
    [RequireComponent(typeof(LocalizeStringEvent), typeof(TextMeshProUGUI))]
    public class LocalizeStringEventFiller : MonoBehaviour {
        LocalizeStringEvent localizeStringEvent;
        TMP_Text targetText;

        void OnValidate() {
            localizeStringEvent = GetComponent<LocalizeStringEvent>();
            targetText = GetComponent<TMP_Text>();
        }

        void Done() {
            DestroyImmediate(this);
        }
    }
}
