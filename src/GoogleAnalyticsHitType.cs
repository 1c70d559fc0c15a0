/*
 * Lists the kinds of hit that can be sent, numbered from zero in declaration order.
 */
using UnityEngine;
using Prime31;


public enum GoogleAnalyticsHitType
{
	PAGEVIEW = 0,
	APPVIEW,
	EVENT,
	TRANSACTION,
	ITEM,
	SOCIAL,
	EXCEPTION,
	TIMING,
	SCREENVIEW,
}
