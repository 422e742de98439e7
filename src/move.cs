/*
 * Runs the shop-location screen for four locations, whose states live in h.script._world.move0 to
 * move3: 0 is unbought (this handling exists for locations 1 to 3), 1 is owned but run as a
 * franchise, and 2 is the current location. The button handlers move00 to move03 either buy a
 * location (charging gold, playing a celebration and advancing a quest counter) or switch to an
 * owned one. Each then sets its location to 2, demotes any other location at 2 back to 1, and
 * calls check_move. check_move repaints every button, label, animation and the background from the
 * states, then calls effect_move to set the three multipliers for the current location.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class move : MonoBehaviour
{
    public GameObject bg;
    public Sprite bg0;
    public Sprite bg1;
    public Sprite bg2;
    public Sprite bg3;
    /// <summary>
    /// Gold costs of locations 1 to 3; location 0 has no price because move00 never charges gold.
    /// </summary>
    public int price01;
    public int price02;
    public int price03;
    /// <summary>
    /// Each location's animation object is shown only while that location is in state 1, as a cue
    /// that it can be switched to.
    /// </summary>
    public GameObject move_00_ani;
    public GameObject move_01_ani;
    public GameObject move_02_ani;
    public GameObject move_03_ani;
    /// <summary>
    /// Button sprites by state: imagenoget for 0, imageswap for 1 and imageget for 2.
    /// </summary>
    public Sprite imagenoget;
    public Sprite imageget;
    public Sprite imageswap;
    /// <summary>
    /// The purchase popup on this component, separate from h.script._world.system_text, which the
    /// switch messages use.
    /// </summary>
    public GameObject system_pop;
    public Text system_text;
    public GameObject move00_btn;
    public Text move00_title_text;
    public Text move00_sub_text;
    public GameObject move01_btn;
    public Text move01_title_text;
    public Text move01_sub_text;
    public GameObject move02_btn;
    public Text move02_title_text;
    public Text move02_sub_text;
    public GameObject move03_btn;
    public Text move03_title_text;
    public Text move03_sub_text;
    /// <summary>
    /// Written only by effect_move; if no location is in state 2 they keep their previous values.
    /// </summary>
    [HideInInspector]
    public float produce_rate_moveUp = 1f;
    [HideInInspector]
    public float sell_rate_moveUp = 1f;
    [HideInInspector]
    public float price_moveUp = 1f;

    /// <summary>
    /// Reuses the world's gold popup for a click on the current location, then overwrites its text,
    /// so systemgold must run first.
    /// </summary>
    private void system_bought()
    {
        h.script._world.systemgold();
        h.script._world.system_text.text = "The current business place.";
    }

    /// <summary>
    /// The first location found in state 2, checked in order 0 to 3, decides the multipliers; for
    /// example, move2 == 2 gives production 1.03, sell 1.02 and price 1.045. Location 0 restores
    /// all three to 1.
    /// </summary>
    public void effect_move()
    {
        if (h.script._world.move0 == 2)
        {
            produce_rate_moveUp = 1f;
            sell_rate_moveUp = 1f;
            price_moveUp = 1f;
        }
        else if (h.script._world.move1 == 2)
        {
            produce_rate_moveUp = 1f;
            sell_rate_moveUp = 1.05f;
            price_moveUp = 1.025f;
        }
        else if (h.script._world.move2 == 2)
        {
            produce_rate_moveUp = 1.03f;
            sell_rate_moveUp = 1.02f;
            price_moveUp = 1.045f;
        }
        else if (h.script._world.move3 == 2)
        {
            produce_rate_moveUp = 1.05f;
            sell_rate_moveUp = 1.08f;
            price_moveUp = 1.025f;
        }
    }

    /// <summary>
    /// move0 has no state 0 branch, and a value outside 0 to 2 leaves that location's button
    /// unchanged. Each state 2 branch overwrites bg, so if several locations were at 2 the last one
    /// checked would set the background.
    /// </summary>
    public void check_move()
    {
        if (h.script._world.move0 == 1)
        {
            move00_btn.GetComponent<Image>().sprite = imageswap;
            move00_title_text.text = "Move";
            move00_sub_text.text = "operating franchise";
            move_00_ani.gameObject.SetActive(true);
        }
        else if (h.script._world.move0 == 2)
        {
            move00_btn.GetComponent<Image>().sprite = imageget;
            move00_title_text.text = "On sale";
            move00_sub_text.text = "franchise operation";
            move_00_ani.gameObject.SetActive(false);
            bg.GetComponent<Image>().sprite = bg0;
        }
        if (h.script._world.move1 == 0)
        {
            move01_btn.GetComponent<Image>().sprite = imagenoget;
            move01_title_text.text = "Open";
            move01_sub_text.text = "franchise operation";
            move_01_ani.gameObject.SetActive(false);
        }
        else if (h.script._world.move1 == 1)
        {
            move01_btn.GetComponent<Image>().sprite = imageswap;
            move01_title_text.text = "Move";
            move01_sub_text.text = "operating franchise";
            move_01_ani.gameObject.SetActive(true);
        }
        else if (h.script._world.move1 == 2)
        {
            move01_btn.GetComponent<Image>().sprite = imageget;
            move01_title_text.text = "On sale";
            move01_sub_text.text = "franchise operation";
            move_01_ani.gameObject.SetActive(false);
            bg.GetComponent<Image>().sprite = bg1;
        }
        if (h.script._world.move2 == 0)
        {
            move02_btn.GetComponent<Image>().sprite = imagenoget;
            move02_title_text.text = "Open";
            move02_sub_text.text = "franchise operation";
            move_02_ani.gameObject.SetActive(false);
        }
        else if (h.script._world.move2 == 1)
        {
            move02_btn.GetComponent<Image>().sprite = imageswap;
            move02_title_text.text = "Move";
            move02_sub_text.text = "operating franchise";
            move_02_ani.gameObject.SetActive(true);
        }
        else if (h.script._world.move2 == 2)
        {
            move02_btn.GetComponent<Image>().sprite = imageget;
            move02_title_text.text = "On sale";
            move02_sub_text.text = "franchise operation";
            move_02_ani.gameObject.SetActive(false);
            bg.GetComponent<Image>().sprite = bg2;
        }
        if (h.script._world.move3 == 0)
        {
            move03_btn.GetComponent<Image>().sprite = imagenoget;
            move03_title_text.text = "Open";
            move03_sub_text.text = "franchise operation";
            move_03_ani.gameObject.SetActive(false);
        }
        else if (h.script._world.move3 == 1)
        {
            move03_btn.GetComponent<Image>().sprite = imageswap;
            move03_title_text.text = "Move";
            move03_sub_text.text = "operating franchise";
            move_03_ani.gameObject.SetActive(true);
        }
        else if (h.script._world.move3 == 2)
        {
            move03_btn.GetComponent<Image>().sprite = imageget;
            move03_title_text.text = "On sale";
            move03_sub_text.text = "franchise operation";
            move_03_ani.gameObject.SetActive(false);
            bg.GetComponent<Image>().sprite = bg3;
        }
        // Runs last so the multipliers always match the states that were just painted.
        effect_move();
    }

    /// <summary>
    /// Location 0 is free: from state 1 it becomes current without any gold check; any other state
    /// only shows the current-location message.
    /// </summary>
    public void move00()
    {
        if (h.script._world.move0 == 1)
        {
            h.script._world.systemgold();
            h.script._world.system_text.text = "It has moved the shop.\nOther place of purchase will operate as franchises.";
            // Taking state 2 and then demoting every other 2 keeps just one current location.
            h.script._world.move0 = 2;
            if (h.script._world.move1 == 2)
            {
                h.script._world.move1 = 1;
            }
            if (h.script._world.move2 == 2)
            {
                h.script._world.move2 = 1;
            }
            if (h.script._world.move3 == 2)
            {
                h.script._world.move3 = 1;
            }
            check_move();
        }
        else
        {
            system_bought();
        }
    }

    /// <summary>
    /// Buy branch needs price01 &lt;= gold, so exact gold buys it: price01 500 and gold 500 leave
    /// gold 0.
    /// </summary>
    public void move01()
    {
        if (price01 <= h.script._world.gold && h.script._world.move1 == 0)
        {
            h.script._world.gold -= price01;
            // The HUD is refreshed right after the deduction so the shown gold matches.
            h.script._world.UpdateHUD();
            // The spawned celebration is stored in h.script._click.production.
            h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0f, 0f, 89f), Quaternion.identity);
            h.script._world.selevration_sound();
            system_pop.gameObject.SetActive(true);
            system_text.text = "<color=cyan>Near the subway</color>\nIt moved place.\nApply the following effects.\nSales speed + 5%\nProfits + 2%";
            // The quest counter counts purchases out of four; it advances only in buy branches,
            // never when switching.
            h.script._questVC.move_count++;
            h.script._questVC.quest_move.text = h.script._questVC.move_count + " / 4";
            h.script._questVC.check_Quest();
            // The location becomes current before the others are demoted, the same order as every
            // handler.
            h.script._world.move1 = 2;
            if (h.script._world.move0 == 2)
            {
                h.script._world.move0 = 1;
            }
            if (h.script._world.move2 == 2)
            {
                h.script._world.move2 = 1;
            }
            if (h.script._world.move3 == 2)
            {
                h.script._world.move3 = 1;
            }
            check_move();
        }
        else if (price01 >= h.script._world.gold && h.script._world.move1 == 0)
        {
            h.script._world.systemgold();
        }
        else if (h.script._world.move1 == 1)
        {
            h.script._world.systemgold();
            h.script._world.system_text.text = "It has moved the shop.\nOther place of purchase will operate as franchises.";
            h.script._world.move1 = 2;
            if (h.script._world.move0 == 2)
            {
                h.script._world.move0 = 1;
            }
            if (h.script._world.move2 == 2)
            {
                h.script._world.move2 = 1;
            }
            if (h.script._world.move3 == 2)
            {
                h.script._world.move3 = 1;
            }
            check_move();
        }
        else if (h.script._world.move1 == 2)
        {
            system_bought();
        }
    }

    /// <summary>
    /// Same flow as move01 for location 2, with price02 and its own popup text.
    /// </summary>
    public void move02()
    {
        // Exact gold is enough here too; gold below price02 falls through to the not-enough-gold
        // branch.
        if (price02 <= h.script._world.gold && h.script._world.move2 == 0)
        {
            h.script._world.gold -= price02;
            h.script._world.UpdateHUD();
            h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0f, 0f, 89f), Quaternion.identity);
            h.script._world.selevration_sound();
            system_pop.gameObject.SetActive(true);
            system_text.text = "<color=cyan>Near large corporations</color>\nIt moved place.\nApply the following effects.\nproduction speed + 3%\nSales speed + 2%\nProfits + 4%";
            h.script._questVC.move_count++;
            h.script._questVC.quest_move.text = h.script._questVC.move_count + " / 4";
            h.script._questVC.check_Quest();
            // Becoming current here is what gives effect_move its 1.03, 1.02 and 1.045
            // multipliers.
            h.script._world.move2 = 2;
            if (h.script._world.move0 == 2)
            {
                h.script._world.move0 = 1;
            }
            if (h.script._world.move1 == 2)
            {
                h.script._world.move1 = 1;
            }
            if (h.script._world.move3 == 2)
            {
                h.script._world.move3 = 1;
            }
            check_move();
        }
        else if (price02 >= h.script._world.gold && h.script._world.move2 == 0)
        {
            h.script._world.systemgold();
        }
        else if (h.script._world.move2 == 1)
        {
            h.script._world.systemgold();
            h.script._world.system_text.text = "It has moved the shop.\nOther place of purchase will operate as franchises.";
            h.script._world.move2 = 2;
            if (h.script._world.move0 == 2)
            {
                h.script._world.move0 = 1;
            }
            if (h.script._world.move1 == 2)
            {
                h.script._world.move1 = 1;
            }
            if (h.script._world.move3 == 2)
            {
                h.script._world.move3 = 1;
            }
            check_move();
        }
        else if (h.script._world.move2 == 2)
        {
            system_bought();
        }
    }

    /// <summary>
    /// Same flow as move01 for location 3, with price03 and its own popup text.
    /// </summary>
    public void move03()
    {
        if (price03 <= h.script._world.gold && h.script._world.move3 == 0)
        {
            h.script._world.gold -= price03;
            h.script._world.UpdateHUD();
            h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0f, 0f, 89f), Quaternion.identity);
            h.script._world.selevration_sound();
            system_pop.gameObject.SetActive(true);
            system_text.text = "<color=cyan>Shopping center in the city</color>\nIt moved place.\nApply the following effects.\nproduction speed + 5%\nSales speed + 8%\nProfits + 2%";
            h.script._questVC.move_count++;
            h.script._questVC.quest_move.text = h.script._questVC.move_count + " / 4";
            h.script._questVC.check_Quest();
            // Becoming current here gives effect_move its 1.05, 1.08 and 1.025 multipliers.
            h.script._world.move3 = 2;
            if (h.script._world.move0 == 2)
            {
                h.script._world.move0 = 1;
            }
            if (h.script._world.move1 == 2)
            {
                h.script._world.move1 = 1;
            }
            if (h.script._world.move2 == 2)
            {
                h.script._world.move2 = 1;
            }
            check_move();
        }
        else if (price03 >= h.script._world.gold && h.script._world.move3 == 0)
        {
            h.script._world.systemgold();
        }
        else if (h.script._world.move3 == 1)
        {
            h.script._world.systemgold();
            h.script._world.system_text.text = "It has moved the shop.\nOther place of purchase will operate as franchises.";
            h.script._world.move3 = 2;
            if (h.script._world.move0 == 2)
            {
                h.script._world.move0 = 1;
            }
            if (h.script._world.move1 == 2)
            {
                h.script._world.move1 = 1;
            }
            if (h.script._world.move2 == 2)
            {
                h.script._world.move2 = 1;
            }
            check_move();
        }
        else if (h.script._world.move3 == 2)
        {
            system_bought();
        }
    }
}
