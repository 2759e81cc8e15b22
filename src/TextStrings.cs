/*
 * A plain singleton made on first use; IsEnglish is true only when the reported system language is
 * English.
 */
using UnityEngine;
using Welrinor;

public class TextStrings : WelrinorSingleton<TextStrings>
{
    public bool IsEnglish()
    {
        return Application.systemLanguage == SystemLanguage.English;
    }
}
