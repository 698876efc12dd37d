// Stand-in for the analytics SDK's members that GA_User calls: events are kept in a local queue, no server is reached.
using System;
using System.Collections;
using System.Collections.Generic;

public static class GA
{
	public static void LogWarning(string message)
	{
		Console.WriteLine(message);
	}
}

public static class GA_Submit
{
	public enum CategoryType { GA_User }
}

public static class GA_ServerFieldTypes
{
	public enum FieldType
	{
		Gender, Birth_year, Friend_Count, Ios_id, Android_id, Platform, Device, Os, OsVersion, Sdk,
		InstallPublisher, InstallSite, InstallCampaign, InstallAdgroup, InstallAd, InstallKeyword, FacebookID, AndroidAdID
	}

	/// <summary>
	/// Each field's name is its member's name in lower case.
	/// </summary>
	public static Dictionary<FieldType, string> Fields = new Dictionary<FieldType, string>();

	static GA_ServerFieldTypes()
	{
		foreach (FieldType field in Enum.GetValues(typeof(FieldType)))
		{
			Fields[field] = field.ToString().ToLower();
		}
	}
}

public static class GA_Queue
{
	public class Item
	{
		public Hashtable data;
		public GA_Submit.CategoryType category;
	}

	public static List<Item> Items = new List<Item>();

	public static void AddItem(Hashtable data, GA_Submit.CategoryType category, bool stack)
	{
		Item item = new Item();
		item.data = data;
		item.category = category;
		Items.Add(item);
	}
}
