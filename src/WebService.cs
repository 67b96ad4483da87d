/*
 * Downloads a service's WSDL from the given URL, turns it into client proxy source in the
 * requested namespace, compiles that source in memory, then uses reflection to create the named
 * class and call the named method with the supplied arguments. Each call repeats the download and
 * the compile, and nothing is kept between calls.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Web.Services.Description;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Web.Services.Protocols;
using System.CodeDom;
using Microsoft.CSharp;

     public  class WebService
     {
         public WebService()
         {
         }//初始化服务

         public Object InvokeWebService(string url, string @namespace, string classname, string methodname, Object[] args)
         {
             ServiceDescription sd;
             // "?wsdl" is appended directly, so url is expected to be the endpoint address with no
             // query string of its own.
             using (WebClient wc = new WebClient())
             using (Stream stream = wc.OpenRead(url + "?wsdl"))
             {
                 sd = ServiceDescription.Read(stream);
             }
             ServiceDescriptionImporter sdi = new ServiceDescriptionImporter();
             sdi.AddServiceDescription(sd, String.Empty, String.Empty);
             CodeNamespace cn = new CodeNamespace(@namespace);
             CodeCompileUnit ccu = new CodeCompileUnit();
             ccu.Namespaces.Add(cn);
             // Import writes the generated proxy types into cn, and cn belongs to ccu, so ccu is
             // the unit that gets compiled.
             sdi.Import(cn, ccu);


             CSharpCodeProvider csc = new CSharpCodeProvider();
             ICodeCompiler icc = csc.CreateCompiler();
             CompilerParameters cp = new CompilerParameters();
             cp.GenerateExecutable = false;
             //编译后不可执行
             cp.GenerateInMemory = true;
             //在内存中编译
             cp.ReferencedAssemblies.Add("System.dll");    //添加引用
             // These references are what the generated proxy code needs in order to compile.
             cp.ReferencedAssemblies.Add("System.Xml.dll");
             cp.ReferencedAssemblies.Add("System.Web.Services.dll");
             cp.ReferencedAssemblies.Add("System.Data.dll"); //添加引用


             CompilerResults cr = icc.CompileAssemblyFromDom(cp, ccu);

             // If there are any errors, they are joined one per line into a single Exception
             // message, so the caller sees every error at once.
             if (cr.Errors.HasErrors)
             {
                 System.Text.StringBuilder sb = new StringBuilder();
                 foreach (CompilerError ce in cr.Errors)
                 {
                     sb.Append(ce.ToString());
                     sb.Append(System.Environment.NewLine);
                 }
                 throw new Exception(sb.ToString());
             }
             Assembly assembly = cr.CompiledAssembly;
             // throwOnError and ignoreCase are both true, so classname matches regardless of case,
             // and a missing type throws instead of returning null.
             Type t = assembly.GetType(@namespace + "." + classname, true, true);

             Object obj = Activator.CreateInstance(t);
             // The lookup is by name only, so an overloaded methodname throws
             // AmbiguousMatchException. The args must match the parameters in count, order and
             // type.
             MethodInfo mi = t.GetMethod(methodname);
             return mi.Invoke(obj, args);
         }
     }
