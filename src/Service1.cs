using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
public class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private System.Threading.SendOrPostCallback getRegisterOperationCompleted;
    
    private System.Threading.SendOrPostCallback getRegisterExtOperationCompleted;
    
    private System.Threading.SendOrPostCallback subRegisterOperationCompleted;
    
    private System.Threading.SendOrPostCallback getRegisterExOperationCompleted;
    
    private System.Threading.SendOrPostCallback getSoftVisionOperationCompleted;
    
    private System.Threading.SendOrPostCallback createTJMOperationCompleted;
    
    private System.Threading.SendOrPostCallback getTJMOperationCompleted;
    
    /// <remarks/>
    public Service1() {
        this.Url = "http://203.0.113.10:8999/webs/Service1.asmx";
    }
    
    /// <remarks/>
    public event getRegisterCompletedEventHandler getRegisterCompleted;
    
    /// <remarks/>
    public event getRegisterExtCompletedEventHandler getRegisterExtCompleted;
    
    /// <remarks/>
    public event subRegisterCompletedEventHandler subRegisterCompleted;
    
    /// <remarks/>
    public event getRegisterExCompletedEventHandler getRegisterExCompleted;
    
    /// <remarks/>
    public event getSoftVisionCompletedEventHandler getSoftVisionCompleted;
    
    /// <remarks/>
    public event createTJMCompletedEventHandler createTJMCompleted;
    
    /// <remarks/>
    public event getTJMCompletedEventHandler getTJMCompleted;
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getRegister", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string getRegister(string mashinecode, string code, string mobil) {
        object[] results = this.Invoke("getRegister", new object[] {
                    mashinecode,
                    code,
                    mobil});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void getRegisterAsync(string mashinecode, string code, string mobil) {
        this.getRegisterAsync(mashinecode, code, mobil, null);
    }
    
    /// <remarks/>
    public void getRegisterAsync(string mashinecode, string code, string mobil, object userState) {
        if ((this.getRegisterOperationCompleted == null)) {
            this.getRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRegisterOperationCompleted);
        }
        this.InvokeAsync("getRegister", new object[] {
                    mashinecode,
                    code,
                    mobil}, this.getRegisterOperationCompleted, userState);
    }
    
    private void OngetRegisterOperationCompleted(object arg) {
        if ((this.getRegisterCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getRegisterCompleted(this, new getRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getRegisterExt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string getRegisterExt(string mashinecode, string code, string mobil, string zcm) {
        object[] results = this.Invoke("getRegisterExt", new object[] {
                    mashinecode,
                    code,
                    mobil,
                    zcm});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void getRegisterExtAsync(string mashinecode, string code, string mobil, string zcm) {
        this.getRegisterExtAsync(mashinecode, code, mobil, zcm, null);
    }
    
    /// <remarks/>
    public void getRegisterExtAsync(string mashinecode, string code, string mobil, string zcm, object userState) {
        if ((this.getRegisterExtOperationCompleted == null)) {
            this.getRegisterExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRegisterExtOperationCompleted);
        }
        this.InvokeAsync("getRegisterExt", new object[] {
                    mashinecode,
                    code,
                    mobil,
                    zcm}, this.getRegisterExtOperationCompleted, userState);
    }
    
    private void OngetRegisterExtOperationCompleted(object arg) {
        if ((this.getRegisterExtCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getRegisterExtCompleted(this, new getRegisterExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/subRegister", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string subRegister(string mashinecode, string code, string mobil) {
        object[] results = this.Invoke("subRegister", new object[] {
                    mashinecode,
                    code,
                    mobil});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void subRegisterAsync(string mashinecode, string code, string mobil) {
        this.subRegisterAsync(mashinecode, code, mobil, null);
    }
    
    /// <remarks/>
    public void subRegisterAsync(string mashinecode, string code, string mobil, object userState) {
        if ((this.subRegisterOperationCompleted == null)) {
            this.subRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubRegisterOperationCompleted);
        }
        this.InvokeAsync("subRegister", new object[] {
                    mashinecode,
                    code,
                    mobil}, this.subRegisterOperationCompleted, userState);
    }
    
    private void OnsubRegisterOperationCompleted(object arg) {
        if ((this.subRegisterCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.subRegisterCompleted(this, new subRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getRegisterEx", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string getRegisterEx(string mashinecode, string code) {
        object[] results = this.Invoke("getRegisterEx", new object[] {
                    mashinecode,
                    code});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void getRegisterExAsync(string mashinecode, string code) {
        this.getRegisterExAsync(mashinecode, code, null);
    }
    
    /// <remarks/>
    public void getRegisterExAsync(string mashinecode, string code, object userState) {
        if ((this.getRegisterExOperationCompleted == null)) {
            this.getRegisterExOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRegisterExOperationCompleted);
        }
        this.InvokeAsync("getRegisterEx", new object[] {
                    mashinecode,
                    code}, this.getRegisterExOperationCompleted, userState);
    }
    
    private void OngetRegisterExOperationCompleted(object arg) {
        if ((this.getRegisterExCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getRegisterExCompleted(this, new getRegisterExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getSoftVision", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string getSoftVision(string str1, string str2) {
        object[] results = this.Invoke("getSoftVision", new object[] {
                    str1,
                    str2});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void getSoftVisionAsync(string str1, string str2) {
        this.getSoftVisionAsync(str1, str2, null);
    }
    
    /// <remarks/>
    public void getSoftVisionAsync(string str1, string str2, object userState) {
        if ((this.getSoftVisionOperationCompleted == null)) {
            this.getSoftVisionOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSoftVisionOperationCompleted);
        }
        this.InvokeAsync("getSoftVision", new object[] {
                    str1,
                    str2}, this.getSoftVisionOperationCompleted, userState);
    }
    
    private void OngetSoftVisionOperationCompleted(object arg) {
        if ((this.getSoftVisionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getSoftVisionCompleted(this, new getSoftVisionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/createTJM", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string createTJM(string mashinecode, string code, string mobil) {
        object[] results = this.Invoke("createTJM", new object[] {
                    mashinecode,
                    code,
                    mobil});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void createTJMAsync(string mashinecode, string code, string mobil) {
        this.createTJMAsync(mashinecode, code, mobil, null);
    }
    
    /// <remarks/>
    public void createTJMAsync(string mashinecode, string code, string mobil, object userState) {
        if ((this.createTJMOperationCompleted == null)) {
            this.createTJMOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateTJMOperationCompleted);
        }
        this.InvokeAsync("createTJM", new object[] {
                    mashinecode,
                    code,
                    mobil}, this.createTJMOperationCompleted, userState);
    }
    
    private void OncreateTJMOperationCompleted(object arg) {
        if ((this.createTJMCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.createTJMCompleted(this, new createTJMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getTJM", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string getTJM(string mashinecode, string code, string mobil) {
        object[] results = this.Invoke("getTJM", new object[] {
                    mashinecode,
                    code,
                    mobil});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void getTJMAsync(string mashinecode, string code, string mobil) {
        this.getTJMAsync(mashinecode, code, mobil, null);
    }
    
    /// <remarks/>
    public void getTJMAsync(string mashinecode, string code, string mobil, object userState) {
        if ((this.getTJMOperationCompleted == null)) {
            this.getTJMOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTJMOperationCompleted);
        }
        this.InvokeAsync("getTJM", new object[] {
                    mashinecode,
                    code,
                    mobil}, this.getTJMOperationCompleted, userState);
    }
    
    private void OngetTJMOperationCompleted(object arg) {
        if ((this.getTJMCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getTJMCompleted(this, new getTJMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
public delegate void getRegisterCompletedEventHandler(object sender, getRegisterCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class getRegisterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal getRegisterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
public delegate void getRegisterExtCompletedEventHandler(object sender, getRegisterExtCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class getRegisterExtCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal getRegisterExtCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
public delegate void subRegisterCompletedEventHandler(object sender, subRegisterCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class subRegisterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal subRegisterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
public delegate void getRegisterExCompletedEventHandler(object sender, getRegisterExCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class getRegisterExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal getRegisterExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
public delegate void getSoftVisionCompletedEventHandler(object sender, getSoftVisionCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class getSoftVisionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal getSoftVisionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
public delegate void createTJMCompletedEventHandler(object sender, createTJMCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class createTJMCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal createTJMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
public delegate void getTJMCompletedEventHandler(object sender, getTJMCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class getTJMCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal getTJMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}
