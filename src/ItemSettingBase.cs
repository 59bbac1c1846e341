/// <summary>
/// Plain data record for one item: number, name, text, image keys, face string, and synthesis
/// partner and result IDs.
/// </summary>
public class ItemSettingBase
{
    public int itemNumber;
    public string itemName;
    public string itemText;
    public string itemImage;
    public string itemGetImage;
    public string face;
    public bool isSynthesis;

    /// <summary>(合成時) 合成相手のアイテムID</summary>
    public int synthesisNumber;

    /// <summary>(合成時) 完成済のアイテムID</summary>
    public int completionNumber;
}
