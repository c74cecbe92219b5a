/*
 * Declares a callback delegate type that receives the BaseGuider instance it concerns.
 */
using IxdeZo.UI;
using UnityEngine;

namespace FensaVel.Guider
{
	public delegate void GuiderEndDelegate(BaseGuider guider);
}
