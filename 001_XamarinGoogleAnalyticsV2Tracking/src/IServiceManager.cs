using System;
using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']"
	[Register ("com/google/analytics/tracking/android/ServiceManager", "", "Xamarin.GoogleAnalyticsV2.Tracking.IServiceManagerInvoker")]
	public partial interface IServiceManager : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']/method[@name='dispatch' and count(parameter)=0]"
		[Register ("dispatch", "()V", "GetDispatchHandler:Xamarin.GoogleAnalyticsV2.Tracking.IServiceManagerInvoker, AnalyticsV2")]
		void Dispatch ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']/method[@name='setDispatchPeriod' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDispatchPeriod", "(I)V", "GetSetDispatchPeriod_IHandler:Xamarin.GoogleAnalyticsV2.Tracking.IServiceManagerInvoker, AnalyticsV2")]
		void SetDispatchPeriod (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']/method[@name='updateConnectivityStatus' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("updateConnectivityStatus", "(Z)V", "GetUpdateConnectivityStatus_ZHandler:Xamarin.GoogleAnalyticsV2.Tracking.IServiceManagerInvoker, AnalyticsV2")]
		void UpdateConnectivityStatus (bool p0);

	}
}
