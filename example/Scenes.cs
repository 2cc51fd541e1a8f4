// The game's four scenes, built in code from the game's own classes, with their inspector fields and
// button wiring set as the scenes of the Unity project would set them. Art is blank placeholders:
// empty sprites, empty model objects and silent clips.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder creates objects and components and fills their fields. Engine runs it with building
/// set, so no Awake runs until the whole scene exists and every field is assigned.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// This is the ground's layer index; the player's movement mask is derived from it as 1
    /// &lt;&lt; 8 = 256.
    /// </summary>
    public const int GroundLayer = 8;
    /// <summary>
    /// The scene has seven tables. The first five catalogue entries are goods, and the table panel
    /// has ten inventory slots.
    /// </summary>
    const int TableCount = 7, GoodsCount = 5, InventorySpace = 10;

    // Name, buy price, popularity, level: the goods first, then the furniture of the StuffSlots.
    static readonly (string name, int buy, int popularity, int level)[] catalogue =
    {
        ("Puzzle", 30, 2, 1), ("Chess set", 50, 4, 1), ("Board game", 80, 5, 2), ("Card game", 120, 7, 3),
        ("Game console", 400, 9, 5), ("Advertising", 300, 5, 1), ("Game holder", 500, 5, 2),
        ("Cupboard", 700, 7, 3), ("TV + console", 1500, 10, 4), ("Table", 0, 3, 1),
    };

    /// <summary>
    /// Night and Day share the Shop builder and differ only in the objects added when day is true.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Preload", Preload);
        Engine.AddScene("Start", StartScene);
        Engine.AddScene("Night", () => Shop(false));
        Engine.AddScene("Day", () => Shop(true));
    }

    /// <summary>
    /// The parent is set before the active flag. An object created inactive keeps its scripts from
    /// waking until it or its parent is activated.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var o = new GameObject(name);
        if (parent != null) o.transform.SetParent(parent.transform);
        o.SetActive(active);
        return o;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component => Obj(name, parent).AddComponent<T>();

    static Text Txt(string name, GameObject parent, string text = null)
    {
        var t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    /// <summary>
    /// Each action becomes one listener, in the given order. So a button given two actions runs
    /// both on every click.
    /// </summary>
    static Button Btn(string name, GameObject parent, params Action[] onClick)
    {
        var b = Add<Button>(name, parent);
        foreach (var call in onClick) b.onClick.AddListener(call);
        return b;
    }

    static Toggle Tgl(string name, GameObject parent, bool isOn)
    {
        var t = Add<Toggle>(name, parent);
        t.isOn = isOn;
        return t;
    }

    /// <summary>
    /// The clip is mono at 44100 Hz, so a 0.2-second clip has 8820 samples and reports a length of
    /// 0.2 s.
    /// </summary>
    static AudioClip Clip(string name, float seconds) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);

    /// <summary>
    /// Every call makes fresh Item assets and empty model objects under a new Prefabs object, so
    /// each scene build gets its own copies in catalogue order.
    /// </summary>
    static Item[] Catalogue()
    {
        var prefabs = Obj("Prefabs");
        return catalogue.Select(c =>
        {
            var item = ScriptableObject.CreateInstance<Item>();
            item.name = c.name;
            item.buy = c.buy;
            item.popularity = c.popularity;
            item.level = c.level;
            item.icon = new Sprite();
            item.prefab = Obj(c.name + " model", prefabs);
            return item;
        }).ToArray();
    }

    static void Preload()
    {
        Add<CanvasGroup>("Logo");
        // The logo scene holds only the logo's CanvasGroup and the Preloader, with minimumLogoTime
        // set to 3 seconds.
        Add<Preloader>("Preloader").minimumLogoTime = 3f;
    }

    static void StartScene()
    {
        // The Start scene gets its own Save with a fresh catalogue, plus a LevelLoader that drives
        // a Loading slider.
        Add<Save>("Save").items = Catalogue();
        Add<LevelLoader>("LevelLoader").slider = Add<Slider>("Loading");
        Add<StartScript>("StartScript");
        Add<Ez>("Ez");
    }

    static void Shop(bool day)
    {
        var ui = Obj("Canvas");
        var save = Add<Save>("Save");
        // The items go to Save and are also kept here: the first GoodsCount become shop slots
        // below, and the rest become furniture slots.
        var items = save.items = Catalogue();
        Add<Money>("Money").coinsText = Txt("Coins", ui);
        Add<Inventory>("Inventory").space = InventorySpace;
        var popularity = Add<Popularity>("Popularity");
        popularity.popularityText = Txt("Popularity of shop", ui);
        // The furniture objects start hidden and sit outside the canvas; Popularity.LoadUI later
        // shows those whose bought flag is set.
        popularity.AReklamaObj = Obj("Advertising board", null, false);
        popularity.DrziakNahryObj = Obj("Game holder", null, false);
        popularity.policaObj = Obj("Cupboard", null, false);
        popularity.TVObj = Obj("TV", null, false);
        Add<BillsController>("BillsController").billsText = Txt("Bills", ui);
        Add<AdsController>("AdsController");
        Add<DayUI>("DayUI").dayText = Txt("Day", ui);

        // Effects and music, and the settings that mute them
        var effects = Add<AudioSource>("Effects");
        // Zvuk shares the Effects object, so its clips belong to the same AudioSource that
        // Settings mutes as sounds.
        var zvuk = effects.gameObject.AddComponent<Zvuk>();
        zvuk.pokladnaZvuk = Clip("Till", 1f);
        zvuk.klikZvuk = Clip("Click", 0.2f);
        zvuk.whoopZvuk = Clip("Whoop", 0.5f);
        var sound = Add<Sound>("Music");
        sound.clips = new[] { Clip("Song 1", 20f), Clip("Song 2", 30f), Clip("Song 3", 25f) };
        sound.play = true;
        var settings = Add<Settings>("Settings");
        settings.AudioHudba = sound.GetComponent<AudioSource>();
        settings.AudioZvuky = effects;
        settings.shadowsUI = Tgl("Shadows", ui, true);
        // Each toggle listener discards the new value and calls the matching Settings method.
        settings.shadowsUI.onValueChanged.AddListener(_ => settings.ToggleShadow());
        settings.musicUI = Tgl("Music off", ui, false);
        settings.musicUI.onValueChanged.AddListener(_ => settings.ToggleMusic());
        settings.soundUI = Tgl("Sound off", ui, false);
        settings.soundUI.onValueChanged.AddListener(_ => settings.ToggleSound());

        // About and Reset windows
        var about = Tgl("About", ui, false).gameObject.AddComponent<About>();
        about.aboutWindow = Obj("About window", ui, false);
        Btn("Facebook", about.aboutWindow, settings.Facebook);
        // The About window starts hidden, and its toggle calls ShowAbout on each change.
        about.GetComponent<Toggle>().onValueChanged.AddListener(_ => about.ShowAbout());
        var reset = Tgl("Reset", ui, false).gameObject.AddComponent<ResetGame>();
        reset.Reset = Obj("Reset window", ui, false);
        // Confirming a new game runs Settings.Vynuluj first and Save.NewGameSet1 second, in
        // listener order.
        Btn("New game", reset.Reset, settings.Vynuluj, save.NewGameSet1);
        reset.GetComponent<Toggle>().onValueChanged.AddListener(_ => reset.ShowReset());

        // The table panel: the table's two positions, the price panel and the inventory list
        var tablePanel = Obj("Table panel", ui, false);
        // The panel starts inactive, so TableB and TableSetUI do not wake until a table's
        // Interakcia opens it.
        tablePanel.AddComponent<TableB>();
        var tableUI = tablePanel.AddComponent<TableSetUI>();
        tableUI.TableNumberSet = Txt("Table number", tablePanel);
        Btn("Close", tablePanel, () => tablePanel.SetActive(false));
        // The price panel is nested in the table panel and stays hidden until a position's Set
        // price button shows it.
        var pricePanel = Obj("PricePanel", tablePanel, false);
        var price = pricePanel.AddComponent<SetPriceSlot>();
        price.button = Add<Image>("Price background", pricePanel);
        price.icon = Add<Image>("Price icon", pricePanel);
        price.namex = Txt("Price name", pricePanel);
        price.popularity = Txt("Price popularity", pricePanel);
        price.buy = Txt("Price bought", pricePanel);
        price.recomm = Txt("Recommended", pricePanel);
        price.pricex = Txt("Price", pricePanel);
        Btn("+1", pricePanel, price.AddPriceOne);
        Btn("+10", pricePanel, price.AddPriceTen);
        Btn("-1", pricePanel, price.SubstancePriceOne);
        Btn("-10", pricePanel, price.SubstancePriceTen);
        // Set price stores the price before hiding the panel, because listeners run in order.
        Btn("Set price", pricePanel, price.SetPrice, () => pricePanel.SetActive(false));
        var tableSlots = new TableSlot[2];
        for (int n = 1; n <= 2; n++)
        {
            var slot = tableSlots[n - 1] = Add<TableSlot>("Position " + n, tablePanel);
            var o = slot.gameObject;
            slot.button = Add<Image>("Position " + n + " background", o);
            slot.icon = Add<Image>("Position " + n + " icon", o);
            slot.namex = Txt("Position " + n + " name", o);
            slot.popularity = Txt("Position " + n + " popularity", o);
            slot.buy = Txt("Position " + n + " bought", o);
            slot.sell = Txt("Position " + n + " sell", o);
            slot.Remove = Btn("Remove " + n, o, slot.RemoveTableSlot);
            // Each position first calls its own SetPriceSlot and then opens the single price panel
            // that both positions share.
            slot.SetPrice = Btn("Set price " + n, o, slot.SetPriceSlot, () => pricePanel.SetActive(true));
            slot.PriceSlot = price;
        }
        tableUI.slot1 = tableSlots[0];
        tableUI.slot2 = tableSlots[1];
        var inventoryList = Obj("Inventory list", tablePanel);
        // InventoryUITable reads its slots from this transform, and the ten inventory slots below
        // are created as its children.
        inventoryList.AddComponent<InventoryUITable>().itemsParent = inventoryList.transform;
        for (int n = 1; n <= InventorySpace; n++)
        {
            var slot = Add<InventorySlotTable>("Inventory " + n, inventoryList);
            var o = slot.gameObject;
            slot.button = Add<Image>("Inventory " + n + " background", o);
            slot.icon = Add<Image>("Inventory " + n + " icon", o);
            slot.namex = Txt("Inventory " + n + " name", o);
            slot.popularity = Txt("Inventory " + n + " popularity", o);
            slot.buy = Txt("Inventory " + n + " bought", o);
            slot.Add = Btn("Add " + n, o, slot.AddItemToTable).gameObject;
            slot.EmptyText = Txt("Empty " + n, o, "Empty").gameObject;
            // Every inventory slot points at both table positions, so an item can be added to
            // either one.
            slot.slot1 = tableSlots[0];
            slot.slot2 = tableSlots[1];
        }

        // Seven tables, the first two in the shop from the start
        var tables = new GameObject[TableCount];
        for (int i = 0; i < TableCount; i++)
        {
            // Only Table1 and Table2 start active; Table3 to Table7 appear when bought or when a
            // loaded game activates them.
            var table = tables[i] = Obj("Table" + (i + 1), null, i < 2);
            // The tables stand in a row at z = 6, three units apart: i = 0 sits at x = -9 and i =
            // 6 at x = 9.
            table.transform.position = new Vector3(-9 + 3 * i, 0, 6);
            var box = table.AddComponent<BoxCollider>();
            // With its center half a unit up and a height of 1, the box spans y = 0 to 1 over a 2
            // by 1 footprint.
            box.center = new Vector3(0, 0.5f, 0);
            box.size = new Vector3(2, 1, 1);
            table.AddComponent<Interactable>().interactionTransform = table.transform;
            var interakcia = table.AddComponent<Interakcia>();
            // Both panel fields of Interakcia point at the same table panel.
            interakcia.ButtonController = tablePanel;
            interakcia.TableUIController = tablePanel;
            interakcia.TentoStol = table;
            interakcia.poziciaNaStole1 = Obj(table.name + " position 1", table);
            interakcia.poziciaNaStole2 = Obj(table.name + " position 2", table);
        }
        // All seven tables are handed over; Popularity.LoadUI activates the first pocetStolov of
        // them through SetTable.stolyx.
        Add<SetTable>("SetTable").stoly = tables;

        // XP starts before the shop lists it refreshes, as Unity may order them
        var xp = Add<XP>("XP");
        // Engine.Frame calls Start in creation order, so creating XP here puts its Start ahead of
        // the lists below.
        xp.XpSlider = Add<Slider>("XP slider", ui);
        xp.levelText = Txt("Level", ui);
        xp.XpText = Txt("XP text", ui);

        // The shop list and the furniture list
        var red = Txt("Red text", ui);
        // The red and green texts are shared by every Buying and every furniture slot.
        var green = Txt("Green text", ui);
        var shop = Obj("Shop", ui);
        var inventorySlots = Txt("Shop inventory", shop);
        // Only the first five items become goods slots. ToArray creates them now, before
        // UpdateShopUI and StartLoadData are added.
        var shopSlots = items.Take(GoodsCount).Select(item =>
        {
            var slot = Add<ShopSlot>(item.name + " slot", shop);
            var o = slot.gameObject;
            slot.item = item;
            slot.icon = Add<Image>(item.name + " icon", o);
            slot.pozadieSlotu = Add<Image>(item.name + " background", o);
            slot.namex = Txt(item.name + " name", o);
            slot.popularity = Txt(item.name + " popularity", o);
            slot.buy = Txt(item.name + " price", o);
            slot.LvlText = Txt(item.name + " level", o);
            // The button gets no listener yet; Buy is wired after StartLoadData is added.
            slot.buyButton = Btn("Buy " + item.name, o);
            return slot;
        }).ToArray();
        shop.AddComponent<UpdateShopUI>().itemsParent = shop.transform;
        var furniture = Obj("Furniture", ui);
        var tablesInShop = Txt("Tables in shop", furniture);
        foreach (var item in items.Skip(GoodsCount))
        {
            var slot = Add<StuffSlot>(item.name + " slot", furniture);
            var o = slot.gameObject;
            slot.item = item;
            slot.icon = Add<Image>(item.name + " icon", o);
            slot.pozadieSlotu = Add<Image>(item.name + " background", o);
            slot.namex = Txt(item.name + " name", o);
            slot.popularity = Txt(item.name + " popularity", o);
            slot.buy = Txt(item.name + " price", o);
            slot.LvlText = Txt(item.name + " level", o);
            // Furniture slots wire their own BuyButton right away.
            slot.buyButton = Btn("Buy " + item.name, o, slot.BuyButton);
            slot.TableSlotsUI = tablesInShop;
            slot.RedText = red;
            slot.GreenText = green;
            // The furniture slots can only reveal Table3 to Table7, the tables that start hidden.
            slot.stol = tables.Skip(2).ToArray();
        }
        furniture.AddComponent<UpdateStuffUI>().itemsParent = furniture.transform;

        // StartLoadData is created after both lists, so its Start runs after theirs in the same
        // frame.
        Add<StartLoadData>("StartLoadData");

        // Buying starts after the load, so its inventory count shows the loaded goods
        foreach (var slot in shopSlots)
        {
            // Each Buying sits on its shop slot and shares the shop inventory text and the red and
            // green texts.
            var buying = slot.gameObject.AddComponent<Buying>();
            buying.ItemSlot = slot.gameObject;
            buying.InvSlotsUI = inventorySlots;
            buying.RedText = red;
            buying.GreenText = green;
            slot.buyButton.onClick.AddListener(buying.Buy);
        }
        Add<LevelLoader>("LevelLoader").slider = Add<Slider>("Loading", ui);

        // Only the Day scene gets the tutorial timer and the TimeController; Night has neither.
        if (day)
        {
            var tutorial = Add<DayTimeTut>("DayTimeTut");
            tutorial.DayTimer = Add<Slider>("Day timer", ui);
            // The end-of-tutorial text is created active and hidden right after, because Txt
            // always makes an active object.
            tutorial.endTut = Txt("End of tutorial", ui, "The tutorial day is over").gameObject;
            tutorial.endTut.SetActive(false);
            tutorial.time = 60f;
            tutorial.spust = 30;
            Add<TimeController>("TimeController").rychlost = 3f;
        }

        // The player on the ground, and the camera that follows him
        var ground = Add<BoxCollider>("Ground");
        ground.gameObject.layer = GroundLayer;
        // A center half a unit down with a height of 1 puts the top face at y = 0, giving a 40 by
        // 40 floor around the origin.
        ground.center = new Vector3(0, -0.5f, 0);
        ground.size = new Vector3(40, 1, 40);
        var player = Add<PlayerController>("Player");
        // The mask 1 << 8 = 256 selects only the Ground layer.
        player.movementMask = 1 << GroundLayer;
        var camera = Add<Camera>("Main Camera").gameObject.AddComponent<CameraController>();
        camera.target = player.transform;
        // CameraController is given the player's transform and this fixed offset to follow.
        camera.offset = new Vector3(0, -2, 2);
    }
}
