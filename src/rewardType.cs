/*
 * Pairs a reward amount with the chest treasure type it is paid in.
 */
using UnityEngine;


public class rewardType{
	public int gValue;
	public Chest.treasureType gResourceType;
	public rewardType(int value, Chest.treasureType resourceType){
		gValue = value;
		gResourceType = resourceType;		
	}
}
