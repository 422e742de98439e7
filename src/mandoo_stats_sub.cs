/*
 * Holds inspector-assigned UI references for each entry, each array or list indexed by the same n
 * as mandoo_arr. gradeUP and the methods in mandoo_stats use these to show an entry's stars,
 * gauge, name, button and thumbnail.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class mandoo_stats_sub : MonoBehaviour
    
{
    [System.Serializable]
    public class mandooes_text
    {
        
        public Text s1_price;
        public Text s2_price;
        public Text s3_price;
        public Text s4_price;
        public Text s5_price;
        public Text s6_price;
    }

    public mandooes_text[] mandootext_arr;

    [System.Serializable]
    [SerializeField]
    public class mandoo_name_gradeup
    {
        public Text name;
        public Text button_text;
        /// <summary>
        /// Shown for grades 1 to 4 and hidden from grade 5, when button_tmp_text is shown in its
        /// place.
        /// </summary>
        public GameObject button_text_object;
        public GameObject button_object;
        public Text buttontmp_text;
        public GameObject button_tmp_text;
       
    }

    [SerializeField]
    public mandoo_name_gradeup[] gradeUPbutton_text_arr;

    [System.Serializable]
    [SerializeField]
    public class mandoo_GradeStar
    {
        public GameObject star01;
        public GameObject star02;
        public GameObject star03;
        public GameObject star04;
        public GameObject star05;
        public GameObject star06;
    }
    /// <summary>
    /// Stars are only ever switched on, never off.
    /// </summary>
    public mandoo_GradeStar[] mandoo_GradeStar_arr;

    [System.Serializable]
    [SerializeField]
    public class mandoo_Grade_gage
    {
        public GameObject grade_gage;
        public Image grade_gage_bar;
        public Text grade_gage_text;
        
    }
    public mandoo_Grade_gage[] mandoo_grade_gage_arr;
    /// <summary>
    /// Each thumbnail needs an Image component; owned entries get its color set to opaque white.
    /// </summary>
    public List<GameObject> mandoo_thumbnail = new List<GameObject>();
    public List<GameObject> mandoo_alarm = new List<GameObject>();
}
