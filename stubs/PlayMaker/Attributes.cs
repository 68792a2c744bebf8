// Stand-in for PlayMaker: the attributes that describe actions and their fields to the editor.
using System;

namespace HutongGames.PlayMaker
{
    public enum ActionCategory { GameObject }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActionCategoryAttribute : Attribute
    {
        public ActionCategoryAttribute(string category) { Category = category; }
        public ActionCategoryAttribute(ActionCategory category) : this(category.ToString()) { }
        public string Category { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string text) { Text = text; }
        public string Text { get; }
    }

    // The field must be set for the action to run.
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RequiredFieldAttribute : Attribute
    {
    }
}
