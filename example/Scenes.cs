/*
 * Builds the two scenes in code so that Engine can load them by name. register stores the title
 * and game builders in Engine.scenes, and each builder creates its objects through the small
 * obj/text/image helpers. It then attaches the game scripts and fills their fields from the static
 * tables here. game builds every panel inactive and parents its rows under it, so the rows stay
 * hidden until the panel is activated. Program reads the buttons table: press calls a method only
 * if it is listed there and the button's panel is active.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part that Unity's scenes hold: the title scene ("start") and the game scene
/// ("mandoo"), with every object that the scripts' fields name and the values the scenes set.
/// Art is not shipped: every sprite is a blank placeholder.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Indexed by dish number; 0–41 are the developable dishes, 42 is the golden dumpling and 43
    /// the failed one, matching the 44 prefabs that game builds.
    /// </summary>
    static readonly string[] dish_names = {
        "Plain mandoo", "Cabbage mandoo", "Pork mandoo", "Kimchi mandoo", "Chive mandoo", "Mushroom mandoo",
        "Tofu mandoo", "Green onion mandoo", "Beef mandoo", "Cheese chive mandoo", "Pork egg mandoo",
        "Sprout cabbage mandoo", "Kimchi onion mandoo", "Garlic shrimp mandoo", "Crab cheese mandoo",
        "Tofu egg mandoo", "Beef squid mandoo", "Corn mushroom mandoo", "Chicken octopus mandoo",
        "Garlic ginger mandoo", "Red pepper kimchi mandoo", "Garlic crab mandoo", "Sesame ginger mandoo",
        "Beef sweet potato mandoo", "Shrimp potato mandoo", "Pumpkin chive mandoo", "Octopus jujube mandoo",
        "Salmon lotus mandoo", "Harvest chicken mandoo", "Garden mandoo", "Truffle lobster mandoo",
        "Ginseng duck mandoo", "Abalone caviar mandoo", "Golden duck mandoo", "Pine nut jujube mandoo",
        "Saffron salmon mandoo", "Royal ginseng mandoo", "Sea urchin abalone mandoo", "Wagyu sesame mandoo",
        "Lobster caviar mandoo", "Wagyu abalone mandoo", "Emperor mandoo", "Golden mandoo", "Failed mandoo" };

    /// <summary>
    /// Grade 1 sale price of each dish; the grades above sell for 1.3, 1.6, 2, 2.5 and 3 times it.
    /// </summary>
    static readonly float[] dish_prices = {
        10, 20, 30, 50, 80, 80, 90, 100, 110, 150, 170, 200, 190, 220, 220, 200, 250, 210, 440, 450, 310,
        460, 360, 450, 500, 460, 470, 660, 740, 490, 760, 660, 720, 1590, 1030, 1680, 1570, 1480, 1880,
        1060, 1340, 1310, 1000, 1 };

    /// <summary>
    /// One name per ingredient slot, 42 in all; the last three, at indices 39–41, get fixed prices
    /// in game instead of the 2 + index rule.
    /// </summary>
    static readonly string[] source_names = {
        "Pork", "Cabbage", "Kimchi", "Shrimp", "Beef", "Tofu", "Chives", "Mushroom", "Green onion", "Pumpkin",
        "Cheese", "Squid", "Crab", "Chicken", "Sweet potato", "Corn", "Egg", "Octopus", "Red pepper", "Garlic",
        "Ginger", "Sesame", "Spinach", "Duck", "Lamb", "Salmon", "Potato", "Abalone", "Lotus root", "Ginseng",
        "Truffle", "Lobster", "Sea urchin", "Pine nut", "Bean sprout", "Saffron", "Caviar", "Jujube", "Wagyu",
        "Golden cube", "Golden dough", "Burnt dough" };

    /// <summary>
    /// One title per quest row, in quest-number order; quests 0 and 4 are the two "Develop" quests,
    /// which get no progress text.
    /// </summary>
    static readonly string[] quest_titles = {
        "Develop Cabbage mandoo: $100,000", "Sell 1,000 dumplings: Kimchi onion mandoo",
        "Sell 100 Golden mandoo: an assistant", "Sell 100 Failed mandoo: a clerk",
        "Develop Beef sweet potato mandoo: $5,000,000", "Hire 10 assistants: Chicken octopus mandoo",
        "Hire 10 clerks: Ginseng duck mandoo", "Run 4 shops: Lobster caviar mandoo",
        "Serve 800 VIPs: Wagyu abalone mandoo", "Knead 50,000 dough: Golden cube +2,000",
        "Sell 100,000 dumplings: Emperor mandoo" };

    /// <summary>
    /// Side jobs: name, seconds, reward, price.
    /// </summary>
    static readonly (string, float, int, int)[] jobs = {
        ("Flyer delivery", 60, 1000, 300), ("Dish washing", 300, 6000, 2000), ("Street stall", 600, 15000, 5000),
        ("Catering", 1200, 40000, 15000), ("School lunch", 1800, 80000, 30000),
        ("Wedding banquet", 3600, 200000, 80000), ("Food festival", 7200, 500000, 200000),
        ("TV cooking show", 10800, 1000000, 400000), ("Department store", 14400, 2000000, 800000),
        ("Airline meals", 21600, 4000000, 1500000), ("Export contract", 28800, 8000000, 3000000),
        ("Royal banquet", 43200, 20000000, 8000000) };

    /// <summary>
    /// Shop 0 is free; shops 1–3 cost move's price01–price03, shown beside their names.
    /// </summary>
    static readonly string[] shop_names = { "Home street", "Near the subway", "Near large corporations", "Shopping center in the city" };

    /// <summary>
    /// The game scene's UI buttons: the panel each sits on, the object whose script it calls, and
    /// the methods it is bound to.
    /// </summary>
    public static readonly (string panel, string target, string[] methods)[] buttons = {
        ("order", "OrderVC", new[] { "buy_source10", "buy_source100" }),
        ("develop", "mandoo_gradeUP", new[] { "gradeUP" }),
        ("develop", "btn_info", new[] { "infoOpen" }),
        ("develop_info", "info_close", new[] { "infoExit" }),
        ("upgrade", "UpgradeVC", new[] { "upgrade_produce_rate", "upgrade_sell_rate", "upgrade_dough_num", "upgrade_manjok_rate",
                                         "upgrade_blackmandoo_rate", "upgrade_subwork_rate" }),
        ("quest", "QuestVC", new[] { "quest00_complete", "quest01_complete", "quest02_complete", "quest03_complete",
                                     "quest04_complete", "quest05_complete", "quest06_complete", "quest07_complete",
                                     "quest08_complete", "quest09_complete", "quest10_complete" }),
        ("relocate", "move", new[] { "move00", "move01", "move02", "move03" }),
        ("subwork", "SubworkVC", new[] { "btn_subwork" }),
        ("setup", "SetupVC", new[] { "sound_Onoff", "Auto_Onoff" }),
        ("gold_pop", "UnityAdsHelper", new[] { "ShowRewardedAdGold", "ShowRewardedAdDough" }),
        ("system_pop", "system_ok", new[] { "exitpop" }),
        ("tutorial", "tutorial_next", new[] { "exitpop" }) };

    /// <summary>
    /// Makes Application.LoadLevel find both scenes.
    /// </summary>
    public static void register()
    {
        // Stores the method itself, not its result: the title objects are built only when Engine
        // loads the name "start", which is what Program.start asks for.
        Engine.scenes["start"] = title;
        // The game scene is stored under "mandoo"; a load call must use that exact key.
        Engine.scenes["mandoo"] = game;
    }

    /// <summary>
    /// Creates a named object, optionally under a parent, and sets its own active flag.
    /// </summary>
    static GameObject obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        // The parent is set before SetActive, so activeInHierarchy already follows the parent; an
        // active child of an inactive panel stays hidden, and Program.find skips it.
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Adds a Text to a new object; the default empty value makes Program.show skip it until a
    /// script writes something.
    /// </summary>
    static Text text(string name, GameObject parent, string value = "", bool active = true)
    {
        Text t = obj(name, parent, active).AddComponent<Text>();
        t.text = value;
        return t;
    }

    static Image image(string name, GameObject parent, bool active = true)
    {
        Image i = obj(name, parent, active).AddComponent<Image>();
        // Each sprite is named after its object, so distinct images stay distinguishable by name.
        i.sprite = new Sprite(name);
        return i;
    }

    /// <summary>
    /// A top-level object holding only an AudioSource, used for the shop's sound fields.
    /// </summary>
    static AudioSource sound(string name)
    {
        return obj(name).AddComponent<AudioSource>();
    }

    /// <summary>
    /// An effect prefab that removes itself after its animation.
    /// </summary>
    static GameObject effect(string name, float deletetime)
    {
        GameObject go = obj(name);
        go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        // deletetime is in seconds, for example 1.5 for the board's steam batch.
        go.AddComponent<effect_sell>().deletetime = deletetime;
        // The components are attached before the object is handed to Engine.prefab.
        Engine.prefab(go);
        return go;
    }

    /// <summary>
    /// Names run from name+0 up to name+(count-1); sprites("emo", 3) gives emo0, emo1 and emo2.
    /// </summary>
    static List<Sprite> sprites(string name, int count)
    {
        List<Sprite> list = new List<Sprite>();
        for (int i = 0; i < count; i++) list.Add(new Sprite(name + i));
        return list;
    }

    /// <summary>
    /// The title has a single object with an AudioSource and the start script.
    /// </summary>
    static void title()
    {
        GameObject go = obj("start");
        go.AddComponent<AudioSource>();
        // The loading popup is a top-level text that starts hidden, and the start script is given
        // a reference to it.
        go.AddComponent<start>().loading_pop = text("loading_pop", null, "Loading...", false).gameObject;
    }

    /// <summary>
    /// Builds the game scene: shared popups, the closed panels, dish and ingredient tables, then
    /// each controller script with its texts. Panels are created first because later rows, buttons
    /// and scripts reference them.
    /// </summary>
    static void game()
    {
        obj("GameScripts").AddComponent<GameScripts>();
        Image bg = image("background", null);

        // The HUD, the shared system popup and the dimmed background behind panels.
        GameObject hud = obj("hud");
        // One system popup is shared: world, SubworkVC and move all get it, and both system_ok and
        // btn_close can hide it.
        GameObject system_pop = obj("system_pop", null, false);
        Text system_text = text("message", system_pop);
        // system_ok matches the buttons entry ("system_pop", "system_ok", exitpop), so it can be
        // pressed only while this popup is active.
        obj("system_ok", system_pop).AddComponent<system_pop_exit>().exit = system_pop;
        // bg_black and notclick_zone are handed to every panel opener and are also among
        // btn_close's targets.
        GameObject bg_black = obj("bg_black", null, false);
        GameObject notclick_zone = obj("notclick_zone", null, false);

        // Panels, closed at start.
        GameObject develop = obj("develop", null, false);
        // develop_info is opened by btn_info and closed by info_close, both built inside the dish
        // loop's setup.
        GameObject develop_info = obj("develop_info", null, false);
        GameObject order = obj("order", null, false);
        GameObject upgrade = obj("upgrade", null, false);
        GameObject quest = obj("quest", null, false);
        GameObject relocate = obj("relocate", null, false);
        GameObject subwork = obj("subwork", null, false);
        GameObject setup = obj("setup", null, false);
        GameObject tutorial = obj("tutorial", null, false);
        GameObject gold_pop = obj("gold_pop", null, false);
        // The VIP event panel's object is named "event"; the event icon opens it and EventVC fills
        // it.
        GameObject event_pop = obj("event", null, false);

        // Dishes: 42 kinds, then the golden (42) and failed (43) dumplings.
        GameObject[] prefabs = new GameObject[44];
        // mandoo_stats holds one entry per dish, golden and failed included.
        mandoo_stats stats = obj("mandoo_stats").AddComponent<mandoo_stats>();
        stats.mandoo_arr = new mandoo_stats.mandooes[44];
        for (int n = 0; n < 44; n++)
        {
            // The "000" format pads the number, so the prefabs are mandoo_000 through mandoo_043.
            prefabs[n] = obj("mandoo_" + n.ToString("000"));
            prefabs[n].AddComponent<SpriteRenderer>().sprite = new Sprite(prefabs[n].name);
            prefabs[n].AddComponent<mandoo>().mandoo_num = n;
            Engine.prefab(prefabs[n]);
            // Example for n = 1 (Cabbage, p = 20): the sell prices are 20, 26, 32, 40, 50 and 60,
            // and the grade prices are 2000, 4000, 8000, 16000 and 32000. There are six sell
            // prices but only five grade prices.
            float p = dish_prices[n];
            // Dish 0 and dishes 42–43 start at grade 1; every other dish starts at 0.
            stats.mandoo_arr[n] = new mandoo_stats.mandooes {
                mandoo_object = prefabs[n], name = dish_names[n], grade = n == 0 || n >= 42 ? 1 : 0,
                open_sell_price = p, s2_sell_price = p * 1.3f, s3_sell_price = p * 1.6f, s4_sell_price = p * 2,
                s5_sell_price = p * 2.5f, s6_sell_price = p * 3, open_grade_price = p * 100, s2_grade_price = p * 200,
                s3_grade_price = p * 400, s4_grade_price = p * 800, s5_grade_price = p * 1600 };
        }

        // The sub arrays hold 42 entries, one per developable dish; the golden and failed
        // dumplings have no row.
        mandoo_stats_sub sub = obj("mandoo_stats_sub").AddComponent<mandoo_stats_sub>();
        sub.mandootext_arr = new mandoo_stats_sub.mandooes_text[42];
        sub.gradeUPbutton_text_arr = new mandoo_stats_sub.mandoo_name_gradeup[42];
        sub.mandoo_GradeStar_arr = new mandoo_stats_sub.mandoo_GradeStar[42];
        sub.mandoo_grade_gage_arr = new mandoo_stats_sub.mandoo_Grade_gage[42];
        DevelopVC developVC = obj("DevelopVC").AddComponent<DevelopVC>();
        developVC.get_button_sprite = new Sprite("get_button");
        developVC.lv5_lv6_button_sprite = new Sprite("lv5_lv6_button");
        // btn_info and info_close are both listed in Scenes.buttons under their panels, so press
        // can reach their methods.
        obj("btn_info", develop).AddComponent<Develop_info_btn_enter>().info = develop_info;
        obj("info_close", develop_info).AddComponent<Develop_info_btn_exit>().info_exit = develop_info;
        for (int n = 0; n < 42; n++)
        {
            // Program.show groups texts by the second object on the path. For develop / dish_n /
            // button / lvup the row is dish_n, so each dish prints as one line.
            GameObject row = obj("dish_" + n, develop);
            Image thumbnail = image("thumbnail", row);
            // The thumbnail is dark grey (0.2) with full alpha.
            thumbnail.color = new Color(0.2f, 0.2f, 0.2f, 1);
            sub.mandoo_thumbnail.Add(thumbnail.gameObject);
            sub.mandoo_alarm.Add(text("alarm", row, "low on ingredients", false).gameObject);
            GameObject[] stars = new GameObject[6];
            // The six stars are hidden "*" texts named star1 to star6.
            for (int s = 0; s < 6; s++) stars[s] = text("star" + (s + 1), row, "*", false).gameObject;
            sub.mandoo_GradeStar_arr[n] = new mandoo_stats_sub.mandoo_GradeStar {
                star01 = stars[0], star02 = stars[1], star03 = stars[2], star04 = stars[3], star05 = stars[4], star06 = stars[5] };
            Image button = image("button", row);
            // The development cost is open_grade_price; for dish 0 that is 10 × 100 = 1000,
            // formatted by Currency.currency. show prints the line break as " / ".
            Text button_text = text("lvup", button.gameObject, "Development\n" + Currency.currency(stats.mandoo_arr[n].open_grade_price));
            Text buttontmp_text = text("ad", button.gameObject, "", false);
            // Each dish's name starts as "???".
            sub.gradeUPbutton_text_arr[n] = new mandoo_stats_sub.mandoo_name_gradeup {
                name = text("name", row, "???"), button_text = button_text, button_text_object = button_text.gameObject,
                button_object = button.gameObject, buttontmp_text = buttontmp_text, button_tmp_text = buttontmp_text.gameObject };
            // The gauge starts hidden, with its bar and count text inside it.
            GameObject gage = obj("gauge", row, false);
            sub.mandoo_grade_gage_arr[n] = new mandoo_stats_sub.mandoo_Grade_gage {
                grade_gage = gage, grade_gage_bar = image("bar", gage), grade_gage_text = text("count", gage) };
            // Format "0" rounds to whole numbers. For Pork, p = 30 and 30 × 1.3f is just under 39,
            // which is written as "39".
            GameObject prices = obj("prices_" + n, develop_info);
            sub.mandootext_arr[n] = new mandoo_stats_sub.mandooes_text {
                s1_price = text("s1", prices, stats.mandoo_arr[n].open_sell_price.ToString("0")),
                s2_price = text("s2", prices, stats.mandoo_arr[n].s2_sell_price.ToString("0")),
                s3_price = text("s3", prices, stats.mandoo_arr[n].s3_sell_price.ToString("0")),
                s4_price = text("s4", prices, stats.mandoo_arr[n].s4_sell_price.ToString("0")),
                s5_price = text("s5", prices, stats.mandoo_arr[n].s5_sell_price.ToString("0")),
                s6_price = text("s6", prices, stats.mandoo_arr[n].s6_sell_price.ToString("0")) };
        }
        // This object is top-level, but its buttons entry names the develop panel, so press
        // reaches gradeUP only while develop is shown.
        obj("mandoo_gradeUP").AddComponent<mandoo_gradeUP>();

        // Ingredients and the order panel.
        source_stats sources = obj("source_stats").AddComponent<source_stats>();
        // The same 42-name array object is assigned, not a new one.
        sources.source_nametext = source_names;
        sources.source_arr = new source_stats.sources[42];
        GameObject order_object = obj("OrderVC");
        order_object.AddComponent<AudioSource>();
        OrderVC orderVC = order_object.AddComponent<OrderVC>();
        orderVC.source_name = new Text[42];
        orderVC.source_price = new Text[42];
        orderVC.source_count = new Text[42];
        for (int i = 0; i < 42; i++)
        {
            GameObject row = obj("source_" + i, order);
            orderVC.source_name[i] = text("name", row);
            orderVC.source_price[i] = text("price", row);
            orderVC.source_count[i] = text("count", row);
            // Golden cube costs 200, Golden dough 1000 and Burnt dough 1; every other ingredient
            // costs 2 + index, for example Pork 2 and Wagyu (38) 40.
            int price = i == 39 ? 200 : i == 40 ? 1000 : i == 41 ? 1 : 2 + i;
            // Each ingredient row has a hidden "low!" warning.
            sources.source_arr[i] = new source_stats.sources { price = price, warning = text("warning", row, "low!", false).gameObject };
        }

        // The kneading board.
        GameObject board = obj("board");
        board.AddComponent<AudioSource>();
        // The click script on the board gets the hand object with its Animator and the steam
        // prefab.
        click c = board.AddComponent<click>();
        c.hand_object = obj("hand");
        c.hand_object.AddComponent<Animator>();
        c.effect_steam = effect("steam_batch", 1.5f);

        // The shop itself.
        world w = obj("world").AddComponent<world>();
        // These are world's starting values: 5000 gold and a full 200 of 200 dough.
        w.gold = 5000;
        w.dough_now = 200;
        w.dough = 200;
        w.produce_rate = 2f;
        w.sell_rate = 1f;
        w.manjok_Downrate = 0.3f;
        w.Goldenmandoo_rate = 40;
        w.Blackmandoo_rate = 10;
        w.AD_time = 60;
        // The list starts with only the golden and failed prefabs; mymandoo is set to 2, matching
        // the two entries added.
        w.mandoolist.Add(prefabs[42]);
        w.mandoolist.Add(prefabs[43]);
        w.mymandoo = 2;
        // These HUD texts sit directly under hud, so their path has two entries and show prints
        // them all on one "hud:" line as name=value.
        w.gold_text = text("gold", hud);
        w.manjok_text = text("satisfaction", hud);
        w.level_text = text("level", hud);
        w.dough_text = text("dough", hud);
        w.price_text = text("last_sale", hud);
        w.Text_produceLevel = text("assistants", hud);
        w.Text_sellLevel = text("clerks", hud);
        w.system_text = system_text;
        w.system_pop = system_pop;
        // Top-level texts such as this one are their own row in show, printed without a name
        // prefix.
        w.dough_warning = text("dough_warning", null, "Out of dough!", false).gameObject;
        w.dough_refill = obj("dough_refill", null, false);
        // The dough refill icon opens the same gold popup as btn_gold.
        w.dough_refill.AddComponent<POP_enter_gold>().enter = gold_pop;
        w.Event_icon = obj("event_icon", null, false);
        // The event icon's script gets a reference back to its own object as Event_icon.
        POP_enter_event enter_event = w.Event_icon.AddComponent<POP_enter_event>();
        enter_event.Event_enter = event_pop;
        enter_event.Event_icon = w.Event_icon;
        w.icon_bust = obj("icon_bust", null, false);
        w.icon_bust.AddComponent<event_bustVC>();
        w.event_bust = text("event_bust", null, "BURST! half the kneading", false).gameObject;
        // The coin effect is built here rather than through effect: it has an AudioSource and
        // effect_coin instead of a SpriteRenderer and effect_sell.
        w.effect_coins = obj("effect_coins");
        w.effect_coins.AddComponent<AudioSource>();
        w.effect_coins.AddComponent<effect_coin>().deletetime = 1f;
        Engine.prefab(w.effect_coins);
        w.effect_price = effect("effect_price", 1f);
        w.effect_selebration = effect("effect_selebration", 2f);
        w.sound_selebration = sound("sound_selebration");
        w.sound_basic = sound("sound_basic");
        w.sound_menu = sound("sound_menu");

        // Upgrades, with the hired staff's speech boxes beside the board.
        GameObject upgrade_object = obj("UpgradeVC");
        upgrade_object.AddComponent<AudioSource>();
        UpgradeVC upgradeVC = upgrade_object.AddComponent<UpgradeVC>();
        // The talkboxes are top-level and are also handed to SetupVC.
        GameObject produce_talkbox = obj("produce_talkbox");
        GameObject sell_talkbox = obj("sell_talkbox");
        upgradeVC.produce_talk = text("talk", produce_talkbox);
        upgradeVC.sell_talk = text("talk", sell_talkbox);
        // The assistant and clerk rows have no price text, unlike the four rows after them.
        GameObject row_produce = obj("upgrade_assistant", upgrade);
        upgradeVC.produce_Level = text("level", row_produce);
        upgradeVC.produce_rate = text("rate", row_produce);
        GameObject row_sell = obj("upgrade_clerk", upgrade);
        upgradeVC.sell_Level = text("level", row_sell);
        upgradeVC.sell_rate = text("rate", row_sell);
        GameObject row_dough = obj("upgrade_dough", upgrade);
        upgradeVC.dough_level = text("level", row_dough);
        upgradeVC.dough_num = text("capacity", row_dough);
        upgradeVC.dough_price = text("price", row_dough);
        GameObject row_manjok = obj("upgrade_satisfaction", upgrade);
        upgradeVC.manjok_level = text("level", row_manjok);
        upgradeVC.manjok_rate = text("decay", row_manjok);
        upgradeVC.manjok_price = text("price", row_manjok);
        GameObject row_black = obj("upgrade_failed_mandoo", upgrade);
        upgradeVC.black_mandoo_level = text("level", row_black);
        upgradeVC.black_mandoo_rate = text("rate", row_black);
        upgradeVC.black_mandoo_price = text("price", row_black);
        GameObject row_subwork = obj("upgrade_side_jobs", upgrade);
        upgradeVC.subwork_level = text("level", row_subwork);
        upgradeVC.subwork_rate = text("rate", row_subwork);
        upgradeVC.subwork_price = text("price", row_subwork);

        // Side jobs.
        GameObject subwork_object = obj("SubworkVC");
        subwork_object.AddComponent<AudioSource>();
        SubworkVC subworkVC = subwork_object.AddComponent<SubworkVC>();
        subworkVC.button_ready = new Sprite("button_ready");
        subworkVC.system_pop = system_pop;
        subworkVC.sub_work_arr = new SubworkVC.sub_work[12];
        for (int i = 0; i < 12; i++)
        {
            GameObject row = obj("job_" + i, subwork);
            text("name", row, jobs[i].Item1);
            Image button = image("button", row);
            Text label = text("state", button.gameObject, "", false);
            // time and timerate both start at the job's seconds; for example, Flyer delivery runs
            // 60 s, pays 1000 and costs 300.
            subworkVC.sub_work_arr[i] = new SubworkVC.sub_work {
                name = jobs[i].Item1, time = jobs[i].Item2, timerate = jobs[i].Item2, reward = jobs[i].Item3, price = jobs[i].Item4,
                button = button.gameObject, text_button = label, button_title = label.gameObject,
                time_bar = image("time_bar", row), text_time = text("time", row), text_reward = text("reward", row),
                text_price = text("price", button.gameObject, "$" + Currency.currency(jobs[i].Item4)).gameObject };
            // Each time bar starts empty.
            subworkVC.sub_work_arr[i].time_bar.fillAmount = 0;
        }

        // Quests.
        QuestVC questVC = obj("QuestVC").AddComponent<QuestVC>();
        questVC.quest_arr = new int[11];
        questVC.sprite_button_complete = new Sprite("button_complete");
        Text[] progress = new Text[11];
        for (int i = 0; i < 11; i++)
        {
            GameObject row = obj("quest_" + i, quest);
            text("title", row, quest_titles[i]);
            // progress[0] and progress[4] stay null, and neither is assigned to QuestVC below.
            if (i != 0 && i != 4) progress[i] = text("progress", row);
            Image button = image("button", row);
            questVC.Quest_button.Add(button.gameObject);
            questVC.Quest_button_icon.Add(text("icon", button.gameObject, "claim").gameObject);
            questVC.Quest_button_alarm.Add(text("alarm", button.gameObject, "!", false).gameObject);
            questVC.Quest_button_complete.Add(text("complete", button.gameObject, "done", false).gameObject);
        }
        // The progress texts are mapped to QuestVC fields in quest order, 1–3 and then 5–10.
        questVC.total_mandoo_text = progress[1];
        questVC.golden_mandoo_text = progress[2];
        questVC.fail_mandoo_text = progress[3];
        questVC.quest_produceLevel = progress[5];
        questVC.quest_sellLevel = progress[6];
        questVC.quest_move = progress[7];
        questVC.quest_VIP = progress[8];
        questVC.quest_dough = progress[9];
        questVC.quest_total_mandoo2 = progress[10];

        // Relocation.
        move m = obj("move").AddComponent<move>();
        m.bg = bg.gameObject;
        m.bg0 = new Sprite("bg0");
        m.bg1 = new Sprite("bg1");
        m.bg2 = new Sprite("bg2");
        m.bg3 = new Sprite("bg3");
        // Each move costs ten times the previous one: 1,000,000, then 10,000,000, then
        // 100,000,000.
        m.price01 = 1000000;
        m.price02 = 10000000;
        m.price03 = 100000000;
        m.imagenoget = new Sprite("not_bought");
        m.imageget = new Sprite("active");
        m.imageswap = new Sprite("franchise");
        m.system_pop = system_pop;
        m.system_text = system_text;
        GameObject[] shop_btn = new GameObject[4];
        Text[] shop_title = new Text[4];
        Text[] shop_sub = new Text[4];
        GameObject[] shop_ani = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject row = obj("shop_" + i, relocate);
            text("name", row, shop_names[i]);
            // Slot 0 of the inline array is never read, because shop 0 gets no price text.
            if (i > 0) text("price", row, "$" + Currency.currency(new[] { 0, m.price01, m.price02, m.price03 }[i]));
            shop_btn[i] = image("button", row).gameObject;
            shop_title[i] = text("title", shop_btn[i]);
            shop_sub[i] = text("sub", shop_btn[i]);
            shop_ani[i] = text("ani", row, "<- free to move back", false).gameObject;
        }
        // Each shop's button, title, sub text and hidden arrow go to the move field with the same
        // number.
        m.move00_btn = shop_btn[0]; m.move00_title_text = shop_title[0]; m.move00_sub_text = shop_sub[0]; m.move_00_ani = shop_ani[0];
        m.move01_btn = shop_btn[1]; m.move01_title_text = shop_title[1]; m.move01_sub_text = shop_sub[1]; m.move_01_ani = shop_ani[1];
        m.move02_btn = shop_btn[2]; m.move02_title_text = shop_title[2]; m.move02_sub_text = shop_sub[2]; m.move_02_ani = shop_ani[2];
        m.move03_btn = shop_btn[3]; m.move03_title_text = shop_title[3]; m.move03_sub_text = shop_sub[3]; m.move_03_ani = shop_ani[3];

        // Settings.
        SetupVC setupVC = obj("SetupVC").AddComponent<SetupVC>();
        setupVC.text_totaldough = text("total_dough", setup);
        setupVC.text_totalmandoo = text("total_mandoo", setup);
        setupVC.text_totalgold = text("total_gold", setup);
        // Each toggle is a pair of texts with one of them shown: sound on and auto off show at
        // start.
        setupVC.btn_sound0 = text("sound_on", setup, "Sound: on").gameObject;
        setupVC.btn_sound1 = text("sound_off", setup, "Sound: off", false).gameObject;
        setupVC.btn_Auto0 = text("auto_off", setup, "Auto: off").gameObject;
        setupVC.btn_Auto1 = text("auto_on", setup, "Auto: on", false).gameObject;
        setupVC.produce_talkbox = produce_talkbox;
        setupVC.sell_talkbox = sell_talkbox;

        // Rewarded ads, the gold popup and the VIP visit.
        obj("UnityAdsHelper").AddComponent<UnityAdsHelper>().Gold_get_pop = gold_pop;
        obj("ADcolonyHelper").AddComponent<ADcolonyHelper>();
        Gold_getVC gold_get = obj("Gold_getVC").AddComponent<Gold_getVC>();
        gold_get.text_gold = text("gold_ad", gold_pop);
        gold_get.text_refill_dough = text("dough_ad", gold_pop);
        POP_exit2 gold_close = obj("gold_close", gold_pop).AddComponent<POP_exit2>();
        // All six exits of this POP_exit2 point at gold_pop.
        gold_close.exit = gold_close.exit1 = gold_close.exit2 = gold_pop;
        gold_close.exit3 = gold_close.exit4 = gold_close.exit5 = gold_pop;
        EventVC eventVC = obj("EventVC").AddComponent<EventVC>();
        eventVC.Event_enter = event_pop;
        eventVC.text_time = text("time", event_pop);
        foreach (string vip in new[] { "Food critic", "Movie star", "Mayor", "Sumo wrestler", "Grandmother" })
            eventVC.character_list.Add(text("vip", event_pop, vip + " is visiting!", false).gameObject);

        // Menu buttons that open the panels, and the close button behind them.
        foreach (var (name, panel) in new[] { ("btn_quest", quest), ("btn_upgrade", upgrade), ("btn_relocate", relocate),
                                               ("btn_subwork", subwork), ("btn_setup", setup), ("btn_help", tutorial) })
        {
            // The six menu buttons are top-level. Each POP_enter gets its panel plus the shared
            // bg_black and notclick_zone.
            POP_enter enter = obj(name).AddComponent<POP_enter>();
            enter.enter = panel;
            enter.bg_black = bg_black;
            enter.notclick_zone = notclick_zone;
        }
        POP_enter_Develop enter_develop = obj("btn_develop").AddComponent<POP_enter_Develop>();
        enter_develop.enter = develop;
        enter_develop.bg_black = bg_black;
        enter_develop.notclick_zone = notclick_zone;
        POP_enter_order enter_order = obj("btn_order").AddComponent<POP_enter_order>();
        enter_order.enter = order;
        enter_order.bg_black = bg_black;
        enter_order.notclick_zone = notclick_zone;
        obj("btn_gold").AddComponent<POP_enter_gold>().enter = gold_pop;
        questVC.quest_alarm = text("quest_alarm", null, "! a quest is complete", false).gameObject;
        subworkVC.subwork_alarm = text("subwork_alarm", null, "! a side job is done", false).gameObject;
        // btn_close is a child of bg_black, so it is active only while bg_black is. Its exits
        // cover every panel, system_pop and notclick_zone, with bg_black filling the last three
        // fields.
        POP_exit close = obj("btn_close", bg_black).AddComponent<POP_exit>();
        close.exit = quest; close.exit1 = upgrade; close.exit2 = relocate; close.exit3 = subwork; close.exit4 = setup;
        close.exit5 = tutorial; close.exit6 = develop; close.exit7 = develop_info; close.exit8 = order; close.exit9 = gold_pop;
        close.exit10 = system_pop; close.exit11 = notclick_zone; close.exit12 = bg_black; close.exit13 = bg_black; close.exit14 = bg_black;

        // The two-page tutorial.
        tutorial_exit tuto = obj("tutorial_next", tutorial).AddComponent<tutorial_exit>();
        tuto.exit = tutorial;
        // Page 1 shows first and page 2 starts hidden; tutorial_next is pressable through its
        // "tutorial" entry in Scenes.buttons.
        tuto.tuto01 = text("page1", tutorial, "Tap the board to knead; every 25 taps make 14 dumplings.").gameObject;
        tuto.tuto02 = text("page2", tutorial, "Tap dumplings to sell them; buy ingredients and develop new dishes.", false).gameObject;

        // Steam and passers-by.
        CoroutineScripts scenery = obj("CoroutineScripts").AddComponent<CoroutineScripts>();
        scenery.steam = effect("steam", 1f);
        // Each passer-by part is one prefab stored in two fields.
        scenery.head = scenery.minimeehead = effect("minimee_head", 6f);
        scenery.body = scenery.minimeebody = effect("minimee_body", 6f);
        scenery.leg = scenery.minimeeleg = effect("minimee_leg", 6f);
        scenery.emo = scenery.minimeeemo = effect("minimee_emo", 6f);
        scenery.minimee_shadow = effect("minimee_shadow", 6f);
        // There are 17 head and 17 body sprites, 14 leg sprites and 3 emotion sprites.
        scenery.minimeehead_list = sprites("head", 17);
        scenery.minimeebody_list = sprites("body", 17);
        scenery.minimeeleg_list = sprites("leg", 14);
        scenery.minimeeemo_list = sprites("emo", 3);
    }
}
