// Stand-in for the inventory classes of NGUI's examples: item databases, base items, items with
// a quality and level, an equipment holding one item a slot, and the slot that swaps the item on
// the cursor with its own when clicked.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
    public enum Slot
    {
        None,
        Weapon,
        Shield,
        Body,
        Head,
        Hands,
        Feet
    }

    public int id;
    public string name;
    public Slot slot;
    public int minItemLevel = 1;
    public int maxItemLevel = 50;
}

public class InvGameItem
{
    public enum Quality
    {
        Poor,
        Common,
        Fine,
        Good,
        Great,
        Superb,
        Rare,
        Exotic,
        Heroic,
        Mythic,
        Ancient,
        Unique
    }

    public readonly int id;
    public readonly InvBaseItem baseItem;
    public Quality quality = Quality.Common;
    public int itemLevel = 1;

    public InvGameItem(int id, InvBaseItem baseItem)
    {
        this.id = id;
        this.baseItem = baseItem;
    }

    public override string ToString() { return quality + " " + baseItem.name + " (level " + itemLevel + ")"; }
}

public class InvDatabase
{
    public static List<InvDatabase> list = new List<InvDatabase>();

    public List<InvBaseItem> items = new List<InvBaseItem>();

    public static InvBaseItem FindByID(int id)
    {
        foreach (InvDatabase db in list)
        {
            foreach (InvBaseItem item in db.items)
            {
                if (item.id == id) return item;
            }
        }
        return null;
    }
}

public class InvEquipment : MonoBehaviour
{
    readonly Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

    /// <summary>Puts the item in its base item's slot and hands back the one it replaced.</summary>
    public InvGameItem Equip(InvGameItem item) { return Replace(item.baseItem.slot, item); }

    /// <summary>An item made for another slot is handed back unchanged.</summary>
    public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
    {
        if (item != null && item.baseItem.slot != slot) return item;
        InvGameItem old = GetItem(slot);
        items[slot] = item;
        Engine.Print("equipment: " + slot + " holds " + (item == null ? "nothing" : item.ToString()));
        return old;
    }

    public InvGameItem GetItem(InvBaseItem.Slot slot)
    {
        InvGameItem item;
        return items.TryGetValue(slot, out item) ? item : null;
    }
}

public abstract class UIItemSlot : MonoBehaviour
{
    /// <summary>The item held on the cursor, shared by every slot.</summary>
    public static InvGameItem heldItem;

    protected abstract InvGameItem observedItem { get; }

    protected abstract InvGameItem Replace(InvGameItem item);

    void OnClick()
    {
        if (heldItem != null || observedItem != null) heldItem = Replace(heldItem);
    }
}
