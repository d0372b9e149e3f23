/*
 * Declares an enum with two values, SwitchLeftRight and FlowTheSameWay.
 */
using UnityEngine;

public enum eCloudFlowBehavior
{
	SwitchLeftRight,
	FlowTheSameWay
}
