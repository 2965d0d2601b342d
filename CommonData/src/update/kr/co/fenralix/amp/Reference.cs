namespace CommonData.update.kr.co.fenralix.amp {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
    public delegate void ErrorReportCompletedEventHandler(object sender, ErrorReportCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
    public delegate void ErrorReportEMPCompletedEventHandler(object sender, ErrorReportEMPCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
    public delegate void SMLogCompletedEventHandler(object sender, SMLogCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
    public delegate void SMLog2CompletedEventHandler(object sender, SMLog2CompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
    public delegate void GetNewVersionUpdateListCompletedEventHandler(object sender, GetNewVersionUpdateListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
    public delegate void CheckNewVersionCompletedEventHandler(object sender, CheckNewVersionCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
    public delegate void GetNewVersionUpdateList2CompletedEventHandler(object sender, GetNewVersionUpdateList2CompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.3761.0")]
    public delegate void GetNewDLLCompletedEventHandler(object sender, GetNewDLLCompletedEventArgs e);
}
