using System;
using Android.Runtime;

namespace Com.Mopub.Mobileads {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mopub.mobileads']/interface[@name='VungleRouterListener']"
	[Register ("com/mopub/mobileads/VungleRouterListener", "", "Com.Mopub.Mobileads.IVungleRouterListenerInvoker")]
	public interface IVungleRouterListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/interface[@name='VungleRouterListener']/method[@name='onAdAvailabilityUpdate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("onAdAvailabilityUpdate", "(Ljava/lang/String;Z)V", "GetOnAdAvailabilityUpdate_Ljava_lang_String_ZHandler:Com.Mopub.Mobileads.IVungleRouterListenerInvoker, MopubAdapterVungle")]
		void OnAdAvailabilityUpdate (string p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/interface[@name='VungleRouterListener']/method[@name='onAdClick' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdClick", "(Ljava/lang/String;)V", "GetOnAdClick_Ljava_lang_String_Handler:Com.Mopub.Mobileads.IVungleRouterListenerInvoker, MopubAdapterVungle")]
		void OnAdClick (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/interface[@name='VungleRouterListener']/method[@name='onAdEnd' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdEnd", "(Ljava/lang/String;)V", "GetOnAdEnd_Ljava_lang_String_Handler:Com.Mopub.Mobileads.IVungleRouterListenerInvoker, MopubAdapterVungle")]
		void OnAdEnd (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/interface[@name='VungleRouterListener']/method[@name='onAdLeftApplication' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdLeftApplication", "(Ljava/lang/String;)V", "GetOnAdLeftApplication_Ljava_lang_String_Handler:Com.Mopub.Mobileads.IVungleRouterListenerInvoker, MopubAdapterVungle")]
		void OnAdLeftApplication (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/interface[@name='VungleRouterListener']/method[@name='onAdRewarded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdRewarded", "(Ljava/lang/String;)V", "GetOnAdRewarded_Ljava_lang_String_Handler:Com.Mopub.Mobileads.IVungleRouterListenerInvoker, MopubAdapterVungle")]
		void OnAdRewarded (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/interface[@name='VungleRouterListener']/method[@name='onAdStart' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdStart", "(Ljava/lang/String;)V", "GetOnAdStart_Ljava_lang_String_Handler:Com.Mopub.Mobileads.IVungleRouterListenerInvoker, MopubAdapterVungle")]
		void OnAdStart (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/interface[@name='VungleRouterListener']/method[@name='onAdViewed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdViewed", "(Ljava/lang/String;)V", "GetOnAdViewed_Ljava_lang_String_Handler:Com.Mopub.Mobileads.IVungleRouterListenerInvoker, MopubAdapterVungle")]
		void OnAdViewed (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/interface[@name='VungleRouterListener']/method[@name='onUnableToPlayAd' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onUnableToPlayAd", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnUnableToPlayAd_Ljava_lang_String_Ljava_lang_String_Handler:Com.Mopub.Mobileads.IVungleRouterListenerInvoker, MopubAdapterVungle")]
		void OnUnableToPlayAd (string p0, string p1);

	}

}
