/*
 * Clicking this object enters solve mode. It resets the solve counter and the entered text and
 * sets the shared solving flag, which AfterTurn clears. Every letter is enabled before the used
 * ones are disabled, and that order keeps used letters off.
 */
using UnityEngine;

public class SBox : MonoBehaviour
{

    public static bool solving = false;

    void OnMouseDown()
    {
        ShowAlphabets.solve_counter = 0;
        Solve.solve_enter = string.Empty;
        solving = true;
        MoveBox.currentBox = 1;
        SetClickable.Enable("Backspace");
        SetClickable.Disable("Enter");

        foreach (string i in ShowAlphabets.vowels)
        {
            SetClickable.Enable(i);
        }
        foreach (string i in ShowAlphabets.consonants)
        {
            SetClickable.Enable(i);
        }
        foreach (string i in ShowAlphabets.used)
        {
            SetClickable.Disable(i);
        }
    }

    //reset variable
    public static void ResetVariable()
    {
        solving = false;
    }


}
