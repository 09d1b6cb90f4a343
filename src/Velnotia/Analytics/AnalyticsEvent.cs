/*
 * Builds a named analytics event with string attributes. AddAttribute returns the same object for
 * chaining, and a repeated attribute name overwrites its earlier value.
 */
using UnityEngine;
using System.Collections.Generic;
using GameAnalyticsSDK;

namespace Velnotia.Analytics
{
	class AnalyticsEvent {

	    private Dictionary<string,string> events = new Dictionary<string,string>();
		
		private string eventType;
		
		public AnalyticsEvent(string eventType){
			this.eventType = eventType;
		}
		
		public AnalyticsEvent AddAttribute(string attributeName,string attributeValue){
			events[attributeName] = attributeValue;
			
		  return this;
		}
		
	}
}
