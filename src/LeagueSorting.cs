/*
 * Holds one fighter's table row. Rows compare by points alone, fewest first, and any row ranks
 * above null.
 */
using UnityEngine;
using System;

public class LeagueSorting : IComparable<LeagueSorting> 
{ 
	
	public string name;
	public int wins;
	public int looses;
	public int kos;
	public int points;
	
	public LeagueSorting(string PlayerName, int Wins, int Looses, int KOs, int Points) 
	{ 
		name = PlayerName; 
		wins = Wins; 
		looses = Looses;
		kos = KOs;
		points = Points;
	}
	
	public int CompareTo(LeagueSorting other)
	{
		if (other == null)
			return 1;
		
		return points - other.points;
	}


}
