using UnityEngine;
using System;
using System.Text.RegularExpressions;

public class emailValidator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Returns false for null or empty input; otherwise the address must match the pattern.
	/// </summary>
	public static bool IsValidEmail(string email)  
	{  
    //  This is one of the best email validation code which implements strict and general rules of validation.
		
		string strRegex = @"^[-a-zA-Z0-9][-.a-zA-Z0-9]*@[-.a-zA-Z0-9]+(\.[-.a-zA-Z0-9]+)*\.
    (com|edu|info|gov|int|mil|net|org|biz|name|museum|coop|aero|pro|tv|[a-zA-Z]{2})$";  
		
		Regex reEmail=new System.Text.RegularExpressions.Regex(strRegex, RegexOptions.IgnorePatternWhitespace);
		bool isMatch=false;
		if (String.IsNullOrEmpty(email)) 
		{isMatch=false;}
		else
		{
			isMatch=reEmail.IsMatch(email);
		}

		return (isMatch);
	}
}
