namespace was.core.common.controls.devicecontent
{
    /// <summary>
    /// One feature in the device introduction's feature list.
    /// </summary>
    public class FeatureListListViewItemData
    {
    }
}
