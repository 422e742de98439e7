/*
 * Shows each source's name, price and held count in three parallel text arrays and sells sources
 * in fixed batches paid from the shared gold. check_source copies the stats into the texts once at
 * Start. Each buy method checks a count limit first and then gold. On success it changes count and
 * gold, refreshes the HUD and rewrites only the bought row's count text.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class OrderVC : MonoBehaviour 
{
	public Text[] source_name;
	public Text[] source_price;
	public Text[] source_count;	

	AudioSource basic_click;	


	public void check_source()
	{
		// The loop is bounded by source_count, so source_name, source_price and the stats arrays
		// need at least as many entries.
		for(int i =0 ; i<source_count.Length; i++)
		{			
			source_name[i].text = h.script._source_stats.source_nametext[i];
			source_price[i].text = Currency.currency(h.script._source_stats.source_arr[i].price);
			source_count[i].text = Currency.currency(h.script._source_stats.source_arr[i].count);

		}
	}

	void Start()
	{
		check_source();
	}

	public void buy_source10(int n)
	{

		// The limit is checked before adding, so a count of 9,999,999 still buys and ends at
		// 10,000,099.
		if(h.script._source_stats.source_arr[n].count <= 9999999)
		{
			// The click plays before the gold check, so it also sounds when the purchase is
			// refused.
			basic_click = GetComponent<AudioSource>();
			basic_click.Play();

			// A batch of 100 costs price*100: with price 50 this needs 5,000 gold, and 4,999 goes
			// to systemgold instead.
			if(h.script._world.gold >= h.script._source_stats.source_arr[n].price*100)
			{
				
				h.script._source_stats.source_arr[n].warning.SetActive(false);
				
				h.script._source_stats.source_arr[n].count += 100;
				
				h.script._world.gold -= h.script._source_stats.source_arr[n].price*100;
				
				h.script._world.UpdateHUD();
				source_count[n].text = Currency.currency(h.script._source_stats.source_arr[n].count);


			}
			else
			{
				h.script._world.systemgold();
			}
		}
		else
		{
			h.script._world.systemcount();
		}
	}	

	public void buy_source100(int n)
	{

		if(h.script._source_stats.source_arr[n].count <= 9999999)
		{
			
			basic_click = GetComponent<AudioSource>();
			basic_click.Play();

			// Same flow as buy_source10, but for 300 units at price*300.
			if (h.script._world.gold >= h.script._source_stats.source_arr[n].price*300)
			{
				
				h.script._source_stats.source_arr[n].warning.SetActive(false);
				
				h.script._source_stats.source_arr[n].count += 300;
				
				h.script._world.gold -= h.script._source_stats.source_arr[n].price*300;
				
				h.script._world.UpdateHUD();
				source_count[n].text = Currency.currency(h.script._source_stats.source_arr[n].count);
				
				
			}
			else
			{
				h.script._world.systemgold();
			}
		}
		else
		{
			h.script._world.systemcount();
		}
	}
}
