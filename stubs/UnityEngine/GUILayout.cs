// Stand-in for Unity's engine: immediate-mode GUI layout that keeps the text drawn in the frame.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class GUILayoutOption
    {
    }

    /// <summary>
    /// Each row (a Box, or a horizontal group) is kept as the text of its controls. A control returns
    /// the value passed in unless the host has acted on it: a Button or SelectionGrid cell by its
    /// caption, a Toggle or HorizontalSlider by the Label drawn before it in its row (that label, or
    /// its part before a colon).
    /// </summary>
    public static class GUILayout
    {
        public static List<string> rows = new List<string>();
        static string actText;
        static string actValue;
        static string label;

        /// <summary>
        /// Called by the host: the control named by text takes value (or is pressed) in the next OnGUI.
        /// </summary>
        public static void Act(string text, string value)
        {
            actText = text;
            actValue = value;
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }

        public static void BeginArea(Rect screenRect)
        {
        }

        public static void EndArea()
        {
        }

        public static void BeginVertical(string style)
        {
        }

        public static void EndVertical()
        {
        }

        public static void BeginHorizontal()
        {
            rows.Add("");
            label = null;
        }

        public static void EndHorizontal()
        {
        }

        public static void Box(string text)
        {
            rows.Add(text);
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
            Draw(text);
            label = text;
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            Draw("[" + text + "]");
            return text == actText;
        }

        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options)
        {
            int acted = System.Array.IndexOf(texts, actText);
            selected = acted < 0 ? selected : acted;
            Draw(string.Join(" ", texts.Select((text, i) => i == selected ? "(" + text + ")" : text)));
            return selected;
        }

        public static bool Toggle(bool value, string text, params GUILayoutOption[] options)
        {
            if (!(ActedOnLabel() && bool.TryParse(actValue, out bool acted)))
            {
                acted = value;
            }
            Draw(acted ? "[x]" : "[ ]");
            return acted;
        }

        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
        {
            if (ActedOnLabel() && float.TryParse(actValue, NumberStyles.Float, CultureInfo.InvariantCulture, out float acted))
            {
                value = Mathf.Clamp(acted, leftValue, rightValue);
            }
            Draw("<" + value.ToString(CultureInfo.InvariantCulture) + ">");
            return value;
        }

        static bool ActedOnLabel()
        {
            return label != null && actText != null && (label == actText || label.StartsWith(actText + ":"));
        }

        static void Draw(string text)
        {
            if (rows.Count == 0)
            {
                rows.Add("");
            }
            rows[rows.Count - 1] = (rows[rows.Count - 1] + " " + text).Trim();
        }
    }
}
