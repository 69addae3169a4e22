namespace ZenveNo.UI
{
    /// <summary>
    /// How a group box caption is broken into lines. The callers use many names; the ones that
    /// mean the same thing share a value: the default (None) wraps at word boundaries like
    /// Normal, the "no" names keep the caption on one line.
    /// </summary>
    public enum Wrap
    {
        None = 0,
        Normal = None,
        Generic = None,
        Wrap = None,
        Word = None,
        WholeWord = None,
        WordWrapCaption = None,
        Both = None,

        NoWrap = 1,
        Never = NoWrap,
        No = NoWrap,
        Avoid = NoWrap,
        no_wrap = NoWrap,

        /// <summary>The caption breaks after its first word.</summary>
        FirstWord = 2,
        Firstbreak = FirstWord,

        /// <summary>The caption breaks at the space nearest its middle.</summary>
        Middle = 3,

        /// <summary>One line, cut with an ellipsis where it does not fit.</summary>
        Ellipsis = 4
    }
}
