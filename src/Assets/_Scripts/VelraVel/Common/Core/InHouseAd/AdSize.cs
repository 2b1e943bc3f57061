#region

using System.ComponentModel;

#endregion

namespace VelraVel.Common.Core.InHouseAd
{
    /// <summary>
    /// The banner sizes of a promotion, each described by the key the promotion server uses for it.
    /// </summary>
    public enum AdSize
    {
        [Description("300x250")] MediumRectangle
    }
}
