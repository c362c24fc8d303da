// Stand-in for the minimap asset's bl_MiniMapItem, an item drawn on the minimap: nothing is drawn,
// the script keeps whether its icon is hidden.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
	public bool iconHidden;

	public void HideItem()
	{
		iconHidden = true;
	}
}
