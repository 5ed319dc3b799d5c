/*
 * Generates the sprites and prefabs for the image and prefab managers: item variants per family,
 * six shelf kinds, the storage shelf and the cardboard box, plus four vending machine sprites. It
 * then places a phone and a movable teddy decoration. Sizes are written in metres, and Part turns
 * them into local values by dividing by the parent's world scale. Movable builds the base that the
 * shelves, the storage shelf and the decoration share. FamilyGroups builds one unit layout per
 * family, used both inside shelf slots and inside the box. The families table drives the
 * per-family lists and the layouts, so its order ties groups, sprites and prefabs together by
 * index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stocking the store: the item, box, shelf and storage shelf prefabs and the sprites of
/// PrefabScriptManager and ImageScriptManager, the phone and a movable decoration. Furniture stands
/// with its pivot on the floor; its collider is a back board, with slots and banners in front.
/// </summary>
public static partial class GameScene
{
    /// <summary>Item families in PrefabScriptManager's order: variants, and units in a box (and on a slot).</summary>
    static readonly (string name, int count, int inBox)[] families =
    {
        ("FruitsHTeddy", 4, 6), ("FruitsVTeddy", 21, 8), ("CandyBucket", 5, 8), ("CircleTeddy", 8, 9),
        ("SweetCarton", 15, 16), ("CatsTeddy", 11, 10), ("DolphinsTeddy", 3, 5), ("SheepTeddy", 9, 8),
        ("CakeVCandy", 21, 8), ("BigCake", 10, 6),
    };

    /// <summary>Slots of each shelf kind, in up to two rows.</summary>
    static readonly int[] shelfSlots = { 2, 2, 1, 3, 2, 4 };

    /// <summary>The picture of "no item": the banners' default and the images' fallback.</summary>
    public static Sprite emptyImg;

    public static PhoneScript phone;
    public static GameObject decoration;

    static partial void BuildStocking()
    {
        // This must come first: ImgBanner copies emptyImg into every banner when ShelfPrefab runs
        // below, so an unset field would leave those banners without a picture.
        emptyImg = Make.Sprite("EmptyImg");
        images.OxImage = emptyImg;
        // The variant count sets how many sprites and prefabs are made; for example, FruitsHTeddy
        // gives FruitsHTeddy-0 to -3 and four prefabs. The units-per-box value is skipped here and
        // used by FamilyGroups.
        foreach (var (name, count, _) in families)
        {
            // The casts assume Get returns the manager's own list for that name. Items are
            // appended, so variant i lines up with index i only if these lists start empty.
            var sprites = (List<Sprite>)images.Get(name);
            var items = (List<GameObject>)prefabs.Get(name);
            for (int i = 0; i < count; i++)
            {
                sprites.Add(Make.Sprite(name + "-" + i));
                GameObject item = Engine.MakePrefab(Make.Obj(name + "-" + i + "-Prefab"));
                item.AddComponent<AudioSource>();
                item.AddComponent<ItemScript>();
                items.Add(item);
            }
        }
        // Sprite i and prefab i are added together, so both ShelvesPrefab lists share their index
        // with shelfSlots.
        for (int i = 0; i < shelfSlots.Length; i++)
        {
            images.ShelvesPrefab.Add(Make.Sprite("Shelf-" + i));
            prefabs.ShelvesPrefab.Add(ShelfPrefab(i));
        }
        // Vending machines get four sprites here but no prefab.
        for (int i = 0; i < 4; i++)
        {
            images.VendingPrefab.Add(Make.Sprite("VendingMachine-" + i));
        }
        images.StorageShelf.Add(Make.Sprite("StorageShelf-0"));
        prefabs.StorageShelvesPrefab.Add(StorageShelfPrefab());
        prefabs.CardboardPrefab.Add(CardboardPrefab());

        // PhoneScript starts disabled. With a 0.02 m height centred at 0.05, the phone's underside
        // is 4 cm up, and its Rigidbody lets it fall onto the floor.
        phone = Make.Add<PhoneScript>("Phone", null);
        phone.enabled = false;
        phone.tag = "ToSellObjects";
        phone.gameObject.layer = LayerMask.NameToLayer("RightCollectibleItem");
        phone.transform.position = new Vector3(-2, 0.05f, 3);
        phone.transform.localScale = new Vector3(0.08f, 0.02f, 0.16f);
        phone.gameObject.AddComponent<BoxCollider>();
        phone.gameObject.AddComponent<Rigidbody>();
        phone.gameObject.AddComponent<PhonePlacementScript>();
        phone.Set("priceText", Make.Text("PriceText", phone.transform, "0.0"))
            .Set("layers", (LayerMask)LayerMask.GetMask("MovableDecoration"));

        // Uses the CantSell decoration layer, which MoveDecorations in BuildPlayer includes, while
        // the shelves use MovableDecoration.
        decoration = Movable("TeddyDecoration", "MovableDecorationCantSell", new Vector3(0.8f, 1.2f, 0.8f));
        decoration.transform.position = new Vector3(-4, 0, 6);
    }

    /// <summary>A child placed in metres from its parent's pivot, whatever the parent's scale.</summary>
    static GameObject Part(string name, Transform parent, Vector3 offset, Vector3 size, bool active = true)
    {
        // Dividing by lossyScale cancels the parent's scale, and the precondition is that no axis
        // of that scale is zero. For example, under Shelf-0 (scale 1, 3, 0.1) an offset of (0,
        // 0.4, 0.4) becomes local (0, 0.133, 4), which the scale turns back into 0.4 m up and 0.4
        // m forward.
        Vector3 s = parent.lossyScale;
        GameObject go = Make.Obj(name, parent, new Vector3(offset.x / s.x, offset.y / s.y, offset.z / s.z), active);
        go.transform.localScale = new Vector3(size.x / s.x, size.y / s.y, size.z / s.z);
        return go;
    }

    /// <summary>Furniture the player lifts and places: the back board's collider, a kinematic body and the build check.</summary>
    static GameObject Movable(string name, string layer, Vector3 size)
    {
        GameObject go = Make.Obj(name);
        go.layer = LayerMask.NameToLayer(layer);
        // The object carries the full size as its scale, so the unit BoxCollider added next spans
        // it. For shelves, whose depth is 0.1, that gives a thin back board.
        go.transform.localScale = size;
        go.AddComponent<BoxCollider>();
        // Kinematic, so gravity and collisions do not move it.
        go.AddComponent<Rigidbody>().isKinematic = true;
        // The canvas sits 2 m above the pivot at a scale of 1 m and starts inactive. The build
        // check gets it together with the Terrain mask.
        GameObject canvas = Part("BuildCanvas", go.transform, new Vector3(0, 2, 0), Vector3.one, false);
        Make.Add<Image>("Frame", canvas.transform);
        var check = go.AddComponent<PossibilityOfBuildScript>();
        check.layers = LayerMask.GetMask("Terrain");
        check.buildCanvas = canvas;
        return go;
    }

    /// <summary>One group per item family, named after it, each with the positions of its units.</summary>
    static List<GameObject> FamilyGroups(Transform parent, Vector3 size)
    {
        // Units are laid out in two rows along z and cols = (n + 1) / 2 columns along x, with unit
        // i in column i / 2 and row i % 2. For CircleTeddy, n = 9 gives cols = 5, so unit 8 lands
        // at x = size.x * (4.5 / 5 - 0.5) = 0.4 * size.x, in row 0 at z = -0.25 * size.z. An odd n
        // leaves one unit alone in the last column.
        var groups = new List<GameObject>();
        foreach (var (name, _, n) in families)
        {
            GameObject group = Part(name, parent, Vector3.zero, Vector3.one);
            int cols = (n + 1) / 2;
            for (int i = 0; i < n; i++)
            {
                // Each point sits 0.05 m above the bottom face of the given size; inside the 0.35
                // m tall box that is y = -0.125.
                Part("Point-" + i, group.transform, new Vector3(size.x * ((i / 2 + 0.5f) / cols - 0.5f),
                    -size.y / 2 + 0.05f, size.z * ((i % 2 + 0.5f) / 2 - 0.5f)), Vector3.one);
            }
            // Groups are appended in families order, so group i belongs to family i.
            groups.Add(group);
        }
        return groups;
    }

    static GameObject ShelfPrefab(int index)
    {
        // Each column takes 0.8 m and the board adds 0.2 m, over at most two rows. Kind 5 with 4
        // slots gives cols = 2 and a 1.8 m board; kind 2 with 1 slot gives cols = 1 and a 1.0 m
        // board.
        int cols = (shelfSlots[index] + 1) / 2;
        float width = 0.8f * cols + 0.2f;
        GameObject go = Movable("Shelf-" + index + "-Prefab", "MovableDecoration", new Vector3(width, 3, 0.1f));
        var shelf = go.AddComponent<ShelfScript>();
        Transform slots = Part("Slots", go.transform, Vector3.zero, Vector3.one).transform;
        var slotSize = new Vector3(0.75f, 0.35f, 0.6f);
        for (int i = 0; i < shelfSlots[index]; i++)
        {
            // Slot i goes in column i % cols and row i / cols, filling the bottom row left to
            // right first. With 3 slots (cols = 2), slot 2 lands at x = 0.4 - 0.8 = -0.4 and y =
            // 0.4 + 0.5 = 0.9, 0.4 m in front of the board.
            GameObject slotObj = Part("Slot-" + i, slots, new Vector3(0.8f * (i % cols + 0.5f) - 0.4f * cols, 0.4f + 0.5f * (i / cols), 0.4f), slotSize);
            slotObj.AddComponent<BoxCollider>();
            var slot = slotObj.AddComponent<ShelfSlot>();
            GameObject arrays = Part("Arrays", slotObj.transform, Vector3.zero, Vector3.one);
            // Every slot gets a full set of family groups sized to the slot; they are reached
            // through the Arrays object, and the returned list is not kept.
            FamilyGroups(arrays.transform, slotSize);

            // The price banner (x = -0.2) and the picture label (x = 0.2) share a 0.3 by 0.08 m
            // size. Both sit 0.15 m below the slot centre and 0.33 m forward, just past the slot's
            // 0.3 m half depth.
            GameObject banner = Part("PriceBanner", slotObj.transform, new Vector3(-0.2f, -0.15f, 0.33f), new Vector3(0.3f, 0.08f, 0.04f));
            banner.tag = "PriceBanner";
            banner.layer = LayerMask.NameToLayer("UI");
            banner.AddComponent<BoxCollider>();
            var price = banner.AddComponent<ShelfBannerPrice>();
            price.priceText = Make.Text("Price", banner.transform, "-----");
            price.remainingItemText = Make.Text("Remaining", banner.transform, "0/0");

            GameObject panel = Part("PricePanel", slotObj.transform, Vector3.zero, Vector3.one, false);
            var setPrice = panel.AddComponent<SetPricecPanalScript>();
            setPrice.canvasPriceSlider = Make.Add<Slider>("PriceSlider", panel.transform);
            setPrice.canvasPriceText = Make.Text("PriceText", panel.transform);
            setPrice.icon = Make.Add<Image>("Icon", panel.transform);
            setPrice.profitNumber = Make.Text("Profit", panel.transform);
            // Any slider move calls ChangeSliderPrice, and the new value v is not passed on.
            setPrice.canvasPriceSlider.onValueChanged.AddListener(v => setPrice.ChangeSliderPrice());
            Make.Button("CloseButton", panel.transform, setPrice.CloseCanvas);
            price.canvasd = panel;

            slot.imgBanner = ImgBanner(slotObj.transform, new Vector3(0.2f, -0.15f, 0.33f));
            slot.Set("priceBanner", banner).Set("arrays", arrays);
            shelf.slots.Add(slotObj);
        }
        // The point stands 1.4 m in front of the board. AddRange copies shelf.slots as it is now,
        // so this must follow the loop.
        var point = Part("Point", go.transform, new Vector3(0, 0, 1.4f), Vector3.one).AddComponent<ShelfPointScript>();
        point.Slots.AddRange(shelf.slots);
        shelf.points.Add(point.transform);
        return Engine.MakePrefab(go);
    }

    /// <summary>The label of a slot: the picture of the item it holds or last held.</summary>
    static GameObject ImgBanner(Transform parent, Vector3 offset)
    {
        // The shown image and the default both take emptyImg at build time, which is why
        // BuildStocking sets it before any shelf is made.
        GameObject go = Part("ImgBanner", parent, offset, new Vector3(0.3f, 0.08f, 0.04f));
        go.tag = "ImgBanner";
        go.layer = LayerMask.NameToLayer("UI");
        go.AddComponent<BoxCollider>();
        go.AddComponent<AudioSource>();
        var img = go.AddComponent<ImgBannerScript>();
        img.lastItemImg = Make.Add<Image>("Img", go.transform);
        img.lastItemImg.sprite = emptyImg;
        img.defaultImg = emptyImg;
        img.addCart = Make.Clip("AddCart");
        return go;
    }

    static GameObject StorageShelfPrefab()
    {
        GameObject go = Movable("StorageShelf-0-Prefab", "MovableDecoration", new Vector3(1.8f, 4, 0.1f));
        var shelf = go.AddComponent<StorageShelfScript>();
        Transform slots = Part("Slots", go.transform, Vector3.zero, Vector3.one).transform;
        for (int i = 0; i < 4; i++)
        {
            // This is a 2 by 2 grid: x = -0.425 or 0.425, and y = 0.5 or 1.3, 0.4 m in front of a
            // 1.8 by 4 m board. The label is placed 0.27 m below the slot centre, just under the
            // slot's 0.225 m half height.
            var offset = new Vector3(0.85f * (i % 2) - 0.425f, 0.5f + 0.8f * (i / 2), 0.4f);
            GameObject slotObj = Part("Slot-" + i, slots, offset, new Vector3(0.7f, 0.45f, 0.6f));
            slotObj.tag = "StorageShelfSlot";
            slotObj.AddComponent<BoxCollider>();
            // The slot holds nothing but its box: the label is beside it.
            slotObj.AddComponent<StorageShelfSlot>().imgBanner = ImgBanner(slots, offset + new Vector3(0, -0.27f, 0.33f));
            shelf.Slots.Add(slotObj);
        }
        // Like the shelves' point, it stands 1.4 m in front, but here it is a plain object with no
        // slot list.
        shelf.shelfPoint = Part("Point", go.transform, new Vector3(0, 0, 1.4f), Vector3.one);
        return Engine.MakePrefab(go);
    }

    static GameObject CardboardPrefab()
    {
        GameObject go = Make.Obj("Cardboard-0-Prefab");
        go.tag = "ItemsBox";
        go.layer = LayerMask.NameToLayer("CenterCollectibleItem");
        // The same size is the box's scale and the size passed to FamilyGroups, so unit points fit
        // inside the box.
        var size = new Vector3(0.5f, 0.35f, 0.5f);
        go.transform.localScale = size;
        go.AddComponent<BoxCollider>();
        go.AddComponent<Rigidbody>();
        var box = go.AddComponent<CardboardScript>();
        // One group per family, in families order.
        box.arrayOfItemSlots = FamilyGroups(Part("Items", go.transform, Vector3.zero, Vector3.one).transform, size);
        box.counterTextBox = Make.Text("Counter", go.transform);
        var pictures = new List<Image> { Make.Add<Image>("ItemImage-0", go.transform), Make.Add<Image>("ItemImage-1", go.transform) };
        box.Set("slotsLayer", (LayerMask)LayerMask.GetMask("Default"))
            .Set("currentItemImage", pictures)
            .Set("boxAnimation", go.AddComponent<Animation>());
        return Engine.MakePrefab(go);
    }
}
