/*
 * Turns integer character codes into a string, one char per code; returns null when given null or
 * no codes.
 */
using System;

namespace LanraFen
{
  public  class CharCodeConverter
    {

      public string ToText(params int[] numbers) { string result = null; if ((numbers == null) || (numbers.Length == 0)) return result; for (int i = 0; i < numbers.Length; i++) { char character = (Char)numbers[i]; result += character.ToString(); } return result; }

    }
}
