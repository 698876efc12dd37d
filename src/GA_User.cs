/*
 * Builds a new-user event as a Hashtable keyed by names from GA_ServerFieldTypes.Fields and queues
 * it with GA_Queue.AddItem. The three public NewUser overloads differ only in how many values they
 * accept, and each passes null for the rest into CreateNewUser. Only values that are set become
 * entries, so a call that sets nothing logs a warning and queues nothing.
 */
using System.Collections;

//User submit class
//  use GA.NewUser() to submit
public class GA_User {
	/// <summary>
	/// Unknown adds no gender entry; Male and Female are stored as the chars 'M' and 'F'.
	/// </summary>
	public enum Gender { Unknown=0, Male, Female }

	public GA_User() { }

	//method call to submit new user event
	public void NewUser(Gender gender, int? birth_year, int? friend_count) { 
		// The 15 trailing nulls mean only gender, birth year and friend count can reach the event.
		CreateNewUser(gender, birth_year, friend_count, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
	}

	//method call to submit new user event but with customer id
	public void NewUser(Gender gender, int? birth_year, int? friend_count, string ios_id, string android_id, string platform, string device, 
	                    string os, string osVersion, string sdk, string android_adID) { 
		// The six install values and facebookID get null here, while android_adID is still passed
		// through as the last argument.
		CreateNewUser(gender, birth_year, friend_count, ios_id, android_id, platform, device, os, osVersion, sdk, 
	              null, null, null, null, null, null, null, android_adID);
	}

	//methpd call to submit new user event with more optional parameters
	public void NewUser(Gender gender, int? birth_year, int? friend_count, string ios_id, string android_id, string platform, string device, 
	                    string os, string osVersion, string sdk, string installPublisher, string installSite, string installCampaign,
	                    string installAdgroup, string installAd, string installKeyword, string facebookID, string android_adID) { 
		CreateNewUser(gender, birth_year, friend_count, ios_id, android_id, platform, device, os, osVersion, sdk, installPublisher, installSite, 
	             installCampaign, installAdgroup, installAd, installKeyword, facebookID, android_adID);
	}

	//create hshtable for new user event and add to queue
	void CreateNewUser(Gender gender, int? birth_year, int? friend_count, string ios_id, string android_id, string platform, string device, 
	                    string os, string osVersion, string sdk, string installPublisher, string installSite, string installCampaign,
	                    string installAdgroup, string installAd, string installKeyword, string facebookID, string android_adID) { 
		
		// Hashtable.Add throws on a duplicate key, so each field type used below must map to a
		// distinct key in GA_ServerFieldTypes.Fields.
		Hashtable data = new Hashtable();
		
		if(gender == Gender.Male)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Gender], 'M');
		else if(gender == Gender.Female)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Gender], 'F');
		
		// A birth year of 0 is treated like null and left out, while a friend count of 0 is still
		// sent as "0".
		if(birth_year != null && birth_year != 0)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Birth_year], birth_year.ToString());
		
		if(friend_count != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Friend_Count], friend_count.ToString());
		
		// Strings are checked only for null, so an empty string is still added as an entry.
		if(ios_id != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Ios_id], ios_id);
		
		if(android_id != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Android_id], android_id);
		
		if(platform != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Platform], platform);
		
		if(device != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Device], device);
		
		if(os != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Os], os);
		
		if(osVersion != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.OsVersion], osVersion);
		
		if(sdk != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.Sdk], sdk);

		if(installPublisher != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallPublisher], installPublisher);

		if(installSite != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallSite], installSite);

		if(installCampaign != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallCampaign], installCampaign);

		if(installAdgroup != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallAdgroup], installAdgroup);	

		if(installAd != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallAd], installAd);

		if(installKeyword != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.InstallKeyword], installKeyword);

		if(facebookID != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.FacebookID], facebookID);
		
		if(android_adID != null)
			data.Add (GA_ServerFieldTypes.Fields[GA_ServerFieldTypes.FieldType.AndroidAdID], android_adID);

		//checks data added	
		if(data.Count == 0) {
			GA.LogWarning("GA: No data to send with NewUser event; event will not be added to queue");
			return;
		}

		
		GA_Queue.AddItem(data, GA_Submit.CategoryType.GA_User, false);
	}
}
