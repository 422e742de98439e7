/*
 * Holds the per-entry upgrade data in mandoo_arr and rebuilds each entry's develop-screen widgets
 * from its stored grade. check_mandooGrade restores the owned look, gauge and button for every
 * entry at grade 1 or more, and registers it in mandoolist. chech_mandooStar lights the stars and
 * sets maxcount to the sales target for each grade. Both walk indices 0 to 41 directly, so
 * mandoo_arr and each per-entry collection in _mandoo_stats_sub need at least 42 entries. The
 * gauge in check_mandooGrade reads maxcount as it stands, so running chech_mandooStar first makes
 * it show the grade's target.
 */
using UnityEngine;
using UnityEngine.UI;

public class mandoo_stats : MonoBehaviour
{
    /// <summary>
    /// One upgradeable entry, edited in the inspector. grade runs from 0, unowned, to 6.
    /// open_grade_price is charged to unlock, and each sN_grade_price is what gradeUP charges to
    /// move from grade N-1 to grade N.
    /// </summary>
    [System.Serializable]
    public class mandooes
    {
        public GameObject mandoo_object;
        
        public string name;
        public int grade;
        public int sellcount;
        public float open_sell_price;
        public float s2_sell_price;
        public float s3_sell_price;
        public float s4_sell_price;
        public float s5_sell_price;
        public float s6_sell_price;
        public float open_grade_price;
        public float s2_grade_price;
        public float s3_grade_price;
        public float s4_grade_price;
        public float s5_grade_price;
        
        /// <summary>
        /// Sales needed to fill the gauge at grade 1. gradeUP raises it to 100, 150 and 250 on
        /// reaching grades 2, 3 and 4.
        /// </summary>
        public float maxcount = 50;

    }

    [SerializeField]
    public mandooes[] mandoo_arr;

    

    /// <summary>
    /// For every entry at grade 1 or more, applies the owned layout that gradeUP's unlock sets,
    /// then overrides it for grades 5 and up. Each call adds every owned entry to mandoolist and
    /// increments mymandoo again; nothing here clears them first.
    /// </summary>
    public void check_mandooGrade()
    {
        for (int a = 0; a < 42; a++)
        {
            if (h.script._mandoo_stats.mandoo_arr[a].grade >= 1)
            {

                h.script._mandoo_stats_sub.mandoo_thumbnail[a].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[a].name.text = h.script._mandoo_stats.mandoo_arr[a].name;
                h.script._mandoo_stats_sub.mandoo_grade_gage_arr[a].grade_gage.SetActive(true);
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[a].button_text_object.SetActive(true);
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[a].button_tmp_text.SetActive(false);
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[a].button_object.GetComponent<Image>().sprite = h.script._developVC.get_button_sprite;

                h.script._developVC.check_gradebutton_text(a);

                // Float division as in gradeUP: 30 sales against a target of 100 gives 0.3.
                h.script._mandoo_stats_sub.mandoo_grade_gage_arr[a].grade_gage_bar.fillAmount = h.script._mandoo_stats.mandoo_arr[a].sellcount / h.script._mandoo_stats.mandoo_arr[a].maxcount;
                h.script._mandoo_stats_sub.mandoo_grade_gage_arr[a].grade_gage_text.text = h.script._mandoo_stats.mandoo_arr[a].sellcount + " / " + (int)h.script._mandoo_stats.mandoo_arr[a].maxcount;

                h.script._world.mandoolist.Add(h.script._mandoo_stats.mandoo_arr[a].mandoo_object);
                h.script._world.mymandoo ++;


                // Grades 5 and 6 hide the gauge and show button_tmp_text instead, matching what
                // gradeUP does on reaching grade 5. Only grade 6 also gets lv5_lv6_button_sprite.
                if (h.script._mandoo_stats.mandoo_arr[a].grade >= 5)
                {
                    h.script._mandoo_stats_sub.mandoo_grade_gage_arr[a].grade_gage.SetActive(false);
                    h.script._mandoo_stats_sub.gradeUPbutton_text_arr[a].button_tmp_text.SetActive(true);
                    h.script._mandoo_stats_sub.gradeUPbutton_text_arr[a].button_text_object.SetActive(false);

                    

                }
                if (h.script._mandoo_stats.mandoo_arr[a].grade == 6)
                {

                    h.script._mandoo_stats_sub.gradeUPbutton_text_arr[a].button_object.GetComponent<Image>().sprite = h.script._developVC.lv5_lv6_button_sprite;
                }


            }
            




        }



        
    }

    /// <summary>
    /// Turns on stars 1 through grade for each entry; for example, grade 3 lights star01 to star03
    /// and sets maxcount to 150. Grade 0, or any value above 6, matches no case. Grades 1, 5 and 6
    /// leave maxcount unchanged, and grades 5 and 6 do not show the gauge.
    /// </summary>
    public void chech_mandooStar()
    {
        for (int a = 0; a < 42; a++)
        {
            switch (h.script._mandoo_stats.mandoo_arr[a].grade)
            {
                case 1:
                    
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star01.gameObject.SetActive(true);
                    break;
                case 2:
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star01.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star02.gameObject.SetActive(true);
                    h.script._mandoo_stats.mandoo_arr[a].maxcount = 100f;
                   
                    break;
                case 3:
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star01.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star02.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star03.gameObject.SetActive(true);
                    h.script._mandoo_stats.mandoo_arr[a].maxcount = 150f;
                    
                    break;
                case 4:
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star01.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star02.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star03.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star04.gameObject.SetActive(true);
                    h.script._mandoo_stats.mandoo_arr[a].maxcount = 250f;
                    
                    break;
                case 5:
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star01.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star02.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star03.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star04.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star05.gameObject.SetActive(true);
                    
                    break;
                case 6:
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star01.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star02.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star03.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star04.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star05.gameObject.SetActive(true);
                    h.script._mandoo_stats_sub.mandoo_GradeStar_arr[a].star06.gameObject.SetActive(true);
                    break;
            }
        }
    }
}
