/*
 * Subscription with a write-only event handler and a call to cancel it.
 */
using UnityEngine;
using System;

namespace com.rg.VeldeTor
{
		public interface ISubscriber
		{
				System.Action<EventArgs> Handler{ set; }

				void Unsubscribe ();
		}
}
