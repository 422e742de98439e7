/*
 * Runs the produce-and-sell cycle. Each accepted click on this object spends one dough and
 * advances completion, and the click that takes completion past Max_click turns out a batch.
 * mandoofin draws 14 dumplings at random from world.mandoolist, pays each one's ingredient cost
 * from source_stats and places clones in fixed slots, while clickstart stays false to block
 * kneading. Selling the clones counts sellcount down; at zero, check_sellCompletion re-enables
 * clicking and rolls the event and bust chances. FixedUpdate mirrors onclick and clickstart into
 * the hand Animator.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class click : MonoBehaviour {
	/// <summary>
	/// Set true only by an accepted click and cleared on mouse up; FixedUpdate copies it into the
	/// Onclick animator parameter.
	/// </summary>
	public bool onclick;
	public Animator hand_anim;
	public GameObject hand_object;
	/// <summary>
	/// Counts accepted clicks in the current batch and is reset to 0 when a batch is turned out.
	/// </summary>
	public float completion;
	/// <summary>
	/// A batch completes when completion exceeds this value, so with 24 it completes on the 25th
	/// accepted click.
	/// </summary>
	public float Max_click = 24;
	/// <summary>
	/// Last object instantiated, either a placed dumpling or the steam effect; each new Instantiate
	/// overwrites it.
	/// </summary>
	public GameObject production;
	public GameObject effect_steam;

	/// <summary>
	/// Production gate: it is false from batch turn-out until the batch is sold, which blocks dough
	/// use and completion counting, and it also drives the Onproduce animator parameter.
	/// </summary>
	public bool clickstart = true;

	AudioSource touch;

	/// <summary>
	/// Lowered once per sale by mandoo.OnMouseDown and reset to 14 whenever a batch is placed; with
	/// 14 slots it reaches 0 on the 14th sale.
	/// </summary>
	public float sellcount = 14 ; //만두15개 판매해야 하므로 초기값은 14.
	/// <summary>
	/// References to this batch's placed dumplings; on sell-out the list is cleared, not destroyed,
	/// because each clone destroys itself when sold.
	/// </summary>
	public List<GameObject> sellmanoo_inst= new List<GameObject>();

	/// <summary>
	/// Rolls the golden and failed stock first, so a hit makes mandoo_042 or mandoo_043 affordable
	/// in this same batch. Works on a copy of world.mandoolist, so candidates dropped for lack of
	/// ingredients stay in the world list.
	/// </summary>
	public void mandoofin()
	{
		Golden_mandoo ();
		Black_mandoo ();

		List<GameObject> tmpmanoo;
		tmpmanoo = new List<GameObject> (); //임시 리스트 생성

		foreach (var tmp in h.script._world.mandoolist)
		{
			tmpmanoo.Add(tmp);
		}

		// k is the slot number from 1 to 14 and rises with inst_i, once per dumpling actually
		// placed.
		int k=1; //배열위치 초기값 
		// Upper bound for the random pick; it comes from world.mymandoo rather than the list count
		// and drops each time a candidate is discarded.
		int r = h.script._world.mymandoo; //리스트 내 만두 개수 
		int inst_i = 0;

		while( inst_i < 14) 
		{
			// Random.Range with int arguments excludes the maximum, so i runs from 0 to r - 1; a
			// candidate that gets placed stays in the list and can be drawn again.
			int i = Random.Range(0, r); //만두배열에서 만두를 하나를 임의로 고른다.(만두 개수만큼의 랜덤 숫자)

			// Each branch matches a prefab by name and requires every listed ingredient count to
			// be at or above its cost before deducting all of them, e.g. mandoo_009 needs at least
			// 3 of source 6 and 1 of source 10. mandoo_000 is placed at no cost.
			if (tmpmanoo[i].name.Equals("mandoo_001") && h.script._source_stats.source_arr[1].count >= 2) {
				h.script._source_stats.source_arr[1].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_002") && h.script._source_stats.source_arr[0].count >= 3) {
					h.script._source_stats.source_arr[0].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_003") && h.script._source_stats.source_arr[2].count >= 3) {
					h.script._source_stats.source_arr[2].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_004") && h.script._source_stats.source_arr[6].count >= 3) {
					h.script._source_stats.source_arr[6].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_005") && h.script._source_stats.source_arr[7].count >= 2) {
					h.script._source_stats.source_arr[7].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_006") && h.script._source_stats.source_arr[5].count >= 2) {
					h.script._source_stats.source_arr[5].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_007") && h.script._source_stats.source_arr[8].count >= 2) {
					h.script._source_stats.source_arr[8].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_008") && h.script._source_stats.source_arr[4].count >= 3) {
					h.script._source_stats.source_arr[4].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_009") && h.script._source_stats.source_arr[6].count >= 3 && h.script._source_stats.source_arr[10].count >= 1) {
					h.script._source_stats.source_arr[6].count -= 3;
					h.script._source_stats.source_arr[10].count -= 1;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_010") && h.script._source_stats.source_arr[0].count >= 3 && h.script._source_stats.source_arr[16].count >= 2) {
					h.script._source_stats.source_arr[0].count -= 3;
					h.script._source_stats.source_arr[16].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_011") && h.script._source_stats.source_arr[1].count >= 7 && h.script._source_stats.source_arr[34].count >= 1) {
					h.script._source_stats.source_arr[1].count -= 7;
					h.script._source_stats.source_arr[34].count -= 1;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_012") && h.script._source_stats.source_arr[2].count >= 6 && h.script._source_stats.source_arr[8].count >= 2) {
					h.script._source_stats.source_arr[2].count -= 6;
					h.script._source_stats.source_arr[8].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_013") && h.script._source_stats.source_arr[3].count >= 3 && h.script._source_stats.source_arr[19].count >= 2) {
					h.script._source_stats.source_arr[3].count -= 3;
					h.script._source_stats.source_arr[19].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_014") && h.script._source_stats.source_arr[10].count >= 2 && h.script._source_stats.source_arr[12].count >= 2) {
					h.script._source_stats.source_arr[10].count -= 2;
					h.script._source_stats.source_arr[12].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_015") && h.script._source_stats.source_arr[5].count >= 2 && h.script._source_stats.source_arr[16].count >= 1) {
					h.script._source_stats.source_arr[5].count -= 2;
					h.script._source_stats.source_arr[16].count -= 1;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_016") && h.script._source_stats.source_arr[4].count >= 5 && h.script._source_stats.source_arr[11].count >= 2) {
					h.script._source_stats.source_arr[4].count -= 5;
					h.script._source_stats.source_arr[11].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_017") && h.script._source_stats.source_arr[7].count >= 1 && h.script._source_stats.source_arr[15].count >= 1) {
					h.script._source_stats.source_arr[7].count -= 1;
					h.script._source_stats.source_arr[15].count -= 1;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_018") && h.script._source_stats.source_arr[13].count >= 5 && h.script._source_stats.source_arr[17].count >= 5) {
					h.script._source_stats.source_arr[13].count -= 5;
					h.script._source_stats.source_arr[17].count -= 5;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_019") && h.script._source_stats.source_arr[19].count >= 4 && h.script._source_stats.source_arr[20].count >= 4) {
					h.script._source_stats.source_arr[19].count -= 4;
					h.script._source_stats.source_arr[20].count -= 4;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_020") && h.script._source_stats.source_arr[2].count >= 8 && h.script._source_stats.source_arr[18].count >= 2) {
					h.script._source_stats.source_arr[2].count -= 8;
					h.script._source_stats.source_arr[18].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_021") && h.script._source_stats.source_arr[12].count >= 7 && h.script._source_stats.source_arr[19].count >= 3) {
					h.script._source_stats.source_arr[12].count -= 7;
					h.script._source_stats.source_arr[19].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_022") && h.script._source_stats.source_arr[20].count >= 2 && h.script._source_stats.source_arr[21].count >= 2) {
					h.script._source_stats.source_arr[20].count -= 2;
					h.script._source_stats.source_arr[21].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_023") && h.script._source_stats.source_arr[4].count >= 11 && h.script._source_stats.source_arr[14].count >= 5) {
					h.script._source_stats.source_arr[4].count -= 11;
					h.script._source_stats.source_arr[14].count -= 5;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_024") && h.script._source_stats.source_arr[3].count >= 12 && h.script._source_stats.source_arr[26].count >= 4) {
					h.script._source_stats.source_arr[3].count -= 12;
					h.script._source_stats.source_arr[26].count -= 4;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_025") && h.script._source_stats.source_arr[6].count >= 10 && h.script._source_stats.source_arr[9].count >= 5) {
					h.script._source_stats.source_arr[6].count -= 10;
					h.script._source_stats.source_arr[9].count -= 5;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_026") && h.script._source_stats.source_arr[17].count >= 3 && h.script._source_stats.source_arr[37].count >= 2) {
					h.script._source_stats.source_arr[17].count -= 3;
					h.script._source_stats.source_arr[37].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_027") && h.script._source_stats.source_arr[25].count >= 4 && h.script._source_stats.source_arr[26].count >= 2 && h.script._source_stats.source_arr[28].count >= 3) {
					h.script._source_stats.source_arr[25].count -= 4;
					h.script._source_stats.source_arr[26].count -= 2;
					h.script._source_stats.source_arr[28].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_028") && h.script._source_stats.source_arr[13].count >= 8 && h.script._source_stats.source_arr[14].count >= 5 && h.script._source_stats.source_arr[15].count >= 6) {
					h.script._source_stats.source_arr[13].count -= 8;
					h.script._source_stats.source_arr[14].count -= 5;
					h.script._source_stats.source_arr[15].count -= 6;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_029") && h.script._source_stats.source_arr[1].count >= 9 && h.script._source_stats.source_arr[9].count >= 3 && h.script._source_stats.source_arr[22].count >= 3) {
					h.script._source_stats.source_arr[1].count -= 9;
					h.script._source_stats.source_arr[9].count -= 3;
					h.script._source_stats.source_arr[22].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_030") && h.script._source_stats.source_arr[24].count >= 3 && h.script._source_stats.source_arr[30].count >= 4 && h.script._source_stats.source_arr[31].count >= 3) {
					h.script._source_stats.source_arr[24].count -= 3;
					h.script._source_stats.source_arr[30].count -= 4;
					h.script._source_stats.source_arr[31].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_031") && h.script._source_stats.source_arr[23].count >= 4 && h.script._source_stats.source_arr[29].count >= 2 && h.script._source_stats.source_arr[32].count >= 2) {
					h.script._source_stats.source_arr[23].count -= 4;
					h.script._source_stats.source_arr[29].count -= 2;
					h.script._source_stats.source_arr[32].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_032") && h.script._source_stats.source_arr[8].count >= 7 && h.script._source_stats.source_arr[27].count >= 4 && h.script._source_stats.source_arr[36].count >= 2) {
					h.script._source_stats.source_arr[8].count -= 7;
					h.script._source_stats.source_arr[27].count -= 4;
					h.script._source_stats.source_arr[36].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_033") && h.script._source_stats.source_arr[23].count >= 3 && h.script._source_stats.source_arr[38].count >= 4 && h.script._source_stats.source_arr[39].count >= 3) {
					h.script._source_stats.source_arr[23].count -= 3;
					h.script._source_stats.source_arr[38].count -= 4;
					h.script._source_stats.source_arr[39].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_034") && h.script._source_stats.source_arr[33].count >= 4 && h.script._source_stats.source_arr[37].count >= 3 && h.script._source_stats.source_arr[39].count >= 1) {
					h.script._source_stats.source_arr[33].count -= 4;
					h.script._source_stats.source_arr[37].count -= 3;
					h.script._source_stats.source_arr[39].count -= 1;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_035") && h.script._source_stats.source_arr[25].count >= 5 && h.script._source_stats.source_arr[35].count >= 4 && h.script._source_stats.source_arr[39].count >= 3) {
					h.script._source_stats.source_arr[25].count -= 5;
					h.script._source_stats.source_arr[35].count -= 4;
					h.script._source_stats.source_arr[39].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_036") && h.script._source_stats.source_arr[29].count >= 3 && h.script._source_stats.source_arr[34].count >= 3 && h.script._source_stats.source_arr[39].count >= 3) {
					h.script._source_stats.source_arr[29].count -= 3;
					h.script._source_stats.source_arr[34].count -= 3;
					h.script._source_stats.source_arr[39].count -= 3;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_037") && h.script._source_stats.source_arr[27].count >= 7 && h.script._source_stats.source_arr[32].count >= 4 && h.script._source_stats.source_arr[39].count >= 2) {
					h.script._source_stats.source_arr[27].count -= 7;
					h.script._source_stats.source_arr[32].count -= 4;
					h.script._source_stats.source_arr[39].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_038") && h.script._source_stats.source_arr[21].count >= 5 && h.script._source_stats.source_arr[38].count >= 2 && h.script._source_stats.source_arr[39].count >= 4) {
					h.script._source_stats.source_arr[21].count -= 5;
					h.script._source_stats.source_arr[38].count -= 2;
					h.script._source_stats.source_arr[39].count -= 4;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_039") && h.script._source_stats.source_arr[31].count >= 4 && h.script._source_stats.source_arr[36].count >= 3 && h.script._source_stats.source_arr[39].count >= 1) {
					h.script._source_stats.source_arr[31].count -= 4;
					h.script._source_stats.source_arr[36].count -= 3;
					h.script._source_stats.source_arr[39].count -= 1;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_040") && h.script._source_stats.source_arr[27].count >= 5 && h.script._source_stats.source_arr[38].count >= 2 && h.script._source_stats.source_arr[39].count >= 2) {
					h.script._source_stats.source_arr[27].count -= 5;
					h.script._source_stats.source_arr[38].count -= 2;
					h.script._source_stats.source_arr[39].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_041") && h.script._source_stats.source_arr[24].count >= 4 && h.script._source_stats.source_arr[29].count >= 3 && h.script._source_stats.source_arr[39].count >= 2) {
					h.script._source_stats.source_arr[24].count -= 4;
					h.script._source_stats.source_arr[29].count -= 3;
					h.script._source_stats.source_arr[39].count -= 2;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_000")) {
			}
			else if(tmpmanoo[i].name.Equals("mandoo_042") && h.script._source_stats.source_arr[40].count >= 1){ //황금만두 
					// Source 40 is the stock Golden_mandoo adds to, so a golden dumpling can only
					// be placed while that stock is at least 1.
					h.script._source_stats.source_arr[40].count -= 1;
			}
			else if(tmpmanoo[i].name.Equals("mandoo_043") && h.script._source_stats.source_arr[41].count >= 1){ //실패만두 
				h.script._source_stats.source_arr[41].count -= 1;
			}
			else {
				// A candidate that can't be paid for, or whose name is unknown, leaves the copy
				// for the rest of this batch; r shrinks to match, and continue skips placement
				// without using a slot.
				tmpmanoo.Remove(tmpmanoo[i]);
				r=r-1;
				continue;
			}

			// Slots fill from the bottom row up, right to left; z rises by about 0.1 per row and
			// falls by 0.01 per step within a row, so every slot has its own depth.
			switch (k) //바닥 y좌표 -2.15(3개), -1.38(4개), -0.61(4개), 0.13(3개)
			{
				case 1:
					production = Instantiate( tmpmanoo[i], new Vector3(1.06f, -2.15f, 99.27f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 2:
					production = Instantiate( tmpmanoo[i], new Vector3(0f, -2.15f, 99.26f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 3:
					production = Instantiate( tmpmanoo[i], new Vector3(-1.06f, -2.15f, 99.25f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 4:
					production = Instantiate( tmpmanoo[i], new Vector3(1.61f, -1.38f, 99.37f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 5:
					production = Instantiate( tmpmanoo[i], new Vector3(0.54f, -1.38f, 99.36f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 6:
					production = Instantiate( tmpmanoo[i], new Vector3(-0.57f, -1.38f, 99.35f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 7:
					production = Instantiate( tmpmanoo[i], new Vector3(-1.66f, -1.38f, 99.34f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 8:
					production = Instantiate( tmpmanoo[i], new Vector3(1.61f, -0.61f, 99.47f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 9:
					production = Instantiate( tmpmanoo[i], new Vector3(0.54f, -0.61f, 99.46f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 10:
					production = Instantiate( tmpmanoo[i], new Vector3(-0.57f, -0.61f, 99.45f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 11:
					production = Instantiate( tmpmanoo[i], new Vector3(-1.66f, -0.61f, 99.44f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 12:
					production = Instantiate( tmpmanoo[i], new Vector3(1.06f, 0.13f, 99.57f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 13:
					production = Instantiate( tmpmanoo[i], new Vector3(0f, 0.13f, 99.56f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
				case 14:
					production = Instantiate( tmpmanoo[i], new Vector3(-1.06f, 0.13f, 99.55f), Quaternion.identity);
					sellmanoo_inst.Add(production);
					break;
			}
			k++;
			inst_i++;
		}
		// Runs once, after all 14 dumplings are placed and their ingredients deducted.
		h.script._orderVC.check_source();
	}
	void OnMouseDown(){ // 반죽이 있을 때만, 만두생산 중일 때는 실행 안됨
		
		// Needs both dough and an open batch; while a batch waits to be sold, clicks do nothing,
		// even without dough.
		if (h.script._world.dough_now >= 1 && clickstart) {
			touch = GetComponent <AudioSource> ();
			touch.Play ();
			// Dough is spent before produceMandoo runs, so the label shows what remains over
			// world.dough.
			h.script._world.dough_now--;
			h.script._world.dough_text.text = h.script._world.dough_now + "/" + h.script._world.dough; 

			h.script._setupVC.totaldough++;

			// The quest label stops at 49999, while the setup label below keeps the full total.
			if (h.script._setupVC.totaldough <= 49999) {
				h.script._questVC.quest_dough.text = h.script._setupVC.totaldough.ToString ();
			}

			h.script._setupVC.text_totaldough.text = h.script._setupVC.totaldough.ToString ();


			h.script._world.check_dough ();

			onclick=true;
			produceMandoo ();

			// produceMandoo may have just turned out a batch and cleared clickstart, so the
			// completing click skips manjok_up.
			if (clickstart) {
				h.script._world.manjok_up ();
			}

		} else if (h.script._world.dough_now < 1 && clickstart) {
			// Shown only when the player is out of dough while production is open.
			h.script._world.dough_warning.SetActive (true);
			h.script._world.dough_refill.SetActive (true);
		}
	}
	void OnMouseUp(){
		onclick =false;
	}

	/// <summary>
	/// Checks clickstart again, so a call during the sell phase changes nothing.
	/// </summary>
	public void produceMandoo(){ //반죽 만들어 만두 만들기. 
		if (clickstart) {
			completion++;
			check_produceCompletion ();
		}					
	}
	public void check_produceCompletion(){ //만들기 완성

		// The test is strictly greater, so completion reaches 25 on the 25th accepted click with
		// Max_click 24. clickstart goes false before mandoofin so no click adds to completion
		// while the batch is placed, and sellcount is reset to 14 to match the 14 slots. Both go
		// through h.script._click.
		if (completion > Max_click) {
			h.script._click.completion = 0;
			clickstart = false;
			mandoofin();
			h.script._click.sellcount=14;
			production = Instantiate(effect_steam, new Vector3(0f, 0f, 99f), Quaternion.identity); //김뿍뿍
		}

	}

	/// <summary>
	/// Called by mandoo.OnMouseDown after each sale, and acts only once sellcount is 0 or less.
	/// </summary>
	public void check_sellCompletion(){ 
		if (h.script._click.sellcount <= 0) {
			// Clears only the references; the sold dumplings have already destroyed themselves.
			h.script._click.sellmanoo_inst.Clear ();
			h.script._click.clickstart = true;

			h.script._world.check_userlevel();

			// Random.Range(2, 11) yields 2 to 10, so the event icon appears with a 1 in 9 chance.
			int randomrate = Random.Range (2, 11); // 2~10
			if (randomrate == 10) {
				h.script._world.Event_icon.gameObject.SetActive (true);
			}

			// Yields 0 to 12, so the bust icon has a 1 in 13 chance, and only while bust_check is
			// 0.
			randomrate = Random.Range (0, 13); // 0~12
			if (randomrate == 10 && h.script._world.bust_check == 0) {
				h.script._world.icon_bust.SetActive (true);
			}

			// Counts sell-outs: from 0 it becomes 1, then 2, and the third sell-out calls
			// startbust instead of counting.
			if (h.script._world.bust_Onoff <= 1) { 
				h.script._world.bust_Onoff++;
			} else {
				h.script._world.startbust ();
			}

			// Quests are checked after the level and counters for this batch are updated.
			h.script._questVC.check_Quest();

		}
	}

	/// <summary>
	/// Random.Range(0, rate) gives 0 to rate - 1, and both 0 and 1 count as hits, so the chance is
	/// 2 in rate, e.g. 2% at a rate of 100; a rate of 1 or 2 always hits.
	/// </summary>
	public void Golden_mandoo(){

		int randomrate = Random.Range (0, h.script._world.Goldenmandoo_rate); //Goldenmandoo_rate 
		if (randomrate == 0 || randomrate == 1) {
			h.script._source_stats.source_arr [40].count += 1;
		} 
	}

	/// <summary>
	/// Same 2-in-rate roll as Golden_mandoo, but it adds to source 41, the stock that mandoo_043
	/// consumes.
	/// </summary>
	public void Black_mandoo(){ 

		int randomrate = Random.Range (0, h.script._world.Blackmandoo_rate); //BlackMandoo_rate 
		if (randomrate == 0 || randomrate == 1) {
			h.script._source_stats.source_arr [41].count += 1;
		} 
	}

	void Awake(){
		// hand_object must be assigned before Awake, since the Animator is fetched from it here.
		hand_anim = hand_object.GetComponent <Animator> ();
	}
	void FixedUpdate () {
		// Onclick follows the mouse press, and Onproduce stays true while dough can be worked.
		hand_anim.SetBool ("Onclick", onclick);
		hand_anim.SetBool ("Onproduce",clickstart);
	}
}
