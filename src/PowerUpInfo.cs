/*
 * Plain data holder with three string fields describing a power-up's effect.
 */
using UnityEngine;

public class PowerUpInfo {
	public  string EffectText;
	public  string targhet;
	public  string effectPower;
}
