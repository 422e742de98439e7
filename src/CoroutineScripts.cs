/*
 * Spawns background decoration on two endless timed loops: steam puffs at random spots, and small
 * figures built from leg, body and head parts, plus an optional emotion icon and a shadow. Start
 * launches both coroutines by name, and they then run independently. Each pass waits a random
 * delay, picks a random position, then instantiates prefabs there. Before each figure is spawned,
 * the sprites on the head, body, leg and emo objects are replaced with random picks from the four
 * lists. The st field only keeps the most recently spawned instance.
 */
using System;
using UnityEngine;
using System.Collections;

public class CoroutineScripts : MonoBehaviour
{
    GameObject st;
    public GameObject steam;
    float randomX;
    float randomY;
    float randomTime1;


    public GameObject minimeehead;
    public GameObject minimeebody;
    public GameObject minimeeleg;
    public GameObject minimeeemo;

    public GameObject minimee_shadow;
    // 위치 값 x, y 에 대한 랜덤 값을 받아 줄 float형 변수들
    float randomX2;
    float randomY2;

    // 실행하는 시간 간격을 조절해줄 float형 변수
    float randomTime2;

    public System.Collections.Generic.List<Sprite> minimeehead_list = new System.Collections.Generic.List<Sprite>();
    public System.Collections.Generic.List<Sprite> minimeebody_list = new System.Collections.Generic.List<Sprite>();
    public System.Collections.Generic.List<Sprite> minimeeleg_list = new System.Collections.Generic.List<Sprite>();
    public System.Collections.Generic.List<Sprite> minimeeemo_list = new System.Collections.Generic.List<Sprite>();


    private int randomIndex;


    public GameObject head;
    public GameObject body;
    public GameObject leg;
    public GameObject emo;








    IEnumerator steam_effect()
    {
        // Loops while this object exists; each pass waits 0.5 to 3 seconds before placing one
        // steam puff at a fixed depth of 99.2.
        while (gameObject != null)
        {
            
            randomTime1 = UnityEngine.Random.Range(0.5f, 3f);
            randomX = UnityEngine.Random.Range(-2.08f, 1.94f);
            randomY = UnityEngine.Random.Range(-2.68f, 0.2f);
            yield return new WaitForSeconds(randomTime1);
            st = Instantiate(steam, new Vector3(randomX, randomY, 99.2f), Quaternion.identity);

        }
    }

    IEnumerator minimees()
    {


        while (gameObject != null)
        {
            randomTime2 = UnityEngine.Random.Range(1.5f, 3f);
            randomX2 = UnityEngine.Random.Range(-1.03f, 1.05f);
            randomY2 = UnityEngine.Random.Range(0.43f, 1.52f);

            // 실행하기 전에 시간 간격을 줌
            yield return new WaitForSeconds(randomTime2);
            // 생성한 프리팹의 randomY 위치에 따라 앞쪽, 뒤쪽 설정
                

            // 각각 생성


            randomIndex = UnityEngine.Random.Range(0, 17);
            // Integer Random.Range excludes its upper bound, so indices run 0–16 for heads and
            // bodies, 0–13 for legs and 0–2 for emotions; each list needs at least that many
            // sprites.
            head.GetComponent<SpriteRenderer>().sprite = minimeehead_list[randomIndex];
            randomIndex = UnityEngine.Random.Range(0, 17);
            body.GetComponent<SpriteRenderer>().sprite = minimeebody_list[randomIndex];
            randomIndex = UnityEngine.Random.Range(0, 14);
            leg.GetComponent<SpriteRenderer>().sprite = minimeeleg_list[randomIndex];
            
            randomIndex = UnityEngine.Random.Range(0, 3);
            emo.GetComponent<SpriteRenderer>().sprite = minimeeemo_list[randomIndex];

            // Yields 0 or 1, so the emotion icon appears about half the time.
            randomIndex = UnityEngine.Random.Range(0, 2);
            if (randomIndex == 0)
            {
                // Depth rises with Y: randomY2 of 1.0 puts the leg at z 99.75. Parts are then
                // stepped 0.001 apart, from emo at 99.747 to shadow at 99.751, and placed at fixed
                // heights above or below the leg.
                st = Instantiate(minimeeemo, new Vector3(randomX2, randomY2 + 1.059f, randomY2 / 20 + 99.7f - 0.003f), Quaternion.identity);
            }
            
            st = Instantiate(minimeehead, new Vector3(randomX2, randomY2 + 0.629f, randomY2 / 20 + 99.7f - 0.002f), Quaternion.identity);
            

            st = Instantiate(minimeebody, new Vector3(randomX2, randomY2 + 0.206f, randomY2 / 20 + 99.7f - 0.001f), Quaternion.identity);
            
            st = Instantiate(minimeeleg, new Vector3(randomX2, randomY2, randomY2 / 20 + 99.7f), Quaternion.identity);
            
            st = Instantiate(minimee_shadow, new Vector3(randomX2, randomY2 - 0.13f, randomY2 / 20 + 99.7f + 0.001f), Quaternion.identity);
        }
    }


    // Use this for initialization
    void Start()
    {
        StartCoroutine("steam_effect");

        StartCoroutine("minimees");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
