/*
 * Holds serializable per-source data set in the Inspector: names, plus each source's price, count
 * and warning object.
 */
using System;
using UnityEngine;

public class source_stats : MonoBehaviour
{
    [SerializeField]
    public string[] source_nametext;
    public sources[] source_arr;

    [Serializable]
    public class sources
    {
        public int price;
        public int count;
        public GameObject warning;
    }
}
