/*
 * Ranks three quality levels with explicit values, Low 0 through High 2.
 */
using System;
using Boomlagoon.JSON;


[Serializable]
public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0
}
