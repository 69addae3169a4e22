namespace ZenveNo.GeneralSuiteAndModuleInterface
{
    /// <summary>
    /// The kind of test a module's test logic runs (the video-otoscopy module's image and video
    /// captures are VOimages).
    /// </summary>
    public enum TestType
    {
        VOimages
    }
}
