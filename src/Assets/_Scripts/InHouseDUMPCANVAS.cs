/*
 * Loads a medium-rectangle promotion and shows it on every listed RawImage, tinting each white;
 * each listed button then opens the promotion's URL when clicked.
 */
using VelraVel.Common.Core.InHouseAd;
using UnityEngine;
using UnityEngine.UI;

public class InHouseDUMPCANVAS : MonoBehaviour
{
    [SerializeField] private RawImage[] banners;
    [SerializeField] private Button[] buttons;

    private void Start()
    {
        InHouseAd.Instance.LoadAd(AdSize.MediumRectangle, (texture, url) =>
        {
            foreach (var banner in banners)
            {
                banner.color = Color.white;
                banner.texture = texture;
            }

            foreach (var button in buttons)
            {
                // Each successful load adds one more listener per button.
                button.onClick.AddListener(() => { Application.OpenURL(url); });
            }
        });
    }
}
