/*
 * Turns a source dictionary into an output parameterSet by running a list of ParameterRules in two
 * steps. Validate runs each rule's shared validators, type check, action-specific validators and
 * regex against the rule's source value. It marks the builder validated only when it collects no
 * failures. Build requires that mark if any rule has validators, then calls each rule's map with
 * its source value and dependencies, overwrites mall-named keys with raw source values, and
 * appends the optional SetOption and SetAuthData results. All output accumulates in one
 * parameterSet field that Add and Edit also write and that Build never clears, so a second Build
 * adds every mapped value again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CommonData
{
    public class ParameterSetBuilder
    {
        List<ParameterRule> Rules { get; set; }

        ValidateErrorLevel ValidateErrorLevel { get; set; }
        DAction Action { get; set; }
        Dictionary<string, string> Data { get; set; }
        UseTryCatch UseTryCatch { get; set; }
        List<DProdAuthData> AuthData { get; set; }
        string UnexpectedExceptionMessage { get; set; }

        private parameterSet vdata=new parameterSet();
        /// <summary>
        /// Only 상품등록 and 상품수정 require authData, and a missing one throws here. A null data becomes
        /// an empty dictionary. At the default 유효성검사실패시예외 level, the first validation failure
        /// throws instead of being returned.
        /// </summary>
        public ParameterSetBuilder(DAction action, Dictionary<string, string> data = null, ValidateErrorLevel errorLevel = ValidateErrorLevel.유효성검사실패시예외 , UseTryCatch useTryCatch = UseTryCatch.TryCatch사용안함
            , string unexpectedExceptionMessage = "" , List<DProdAuthData> authData=null)
        {
            Action = action;
            this.ValidateErrorLevel = errorLevel;
            Data = data;
            if(Data==null)
                Data = new Dictionary<string, string>();
            this.UseTryCatch = useTryCatch;
            this.UnexpectedExceptionMessage = unexpectedExceptionMessage;
            this.AuthData = authData;

            this.Rules = new List<ParameterRule>();

            if(action==DAction.상품등록 || action==DAction.상품수정)
            {
                if(authData==null)
                {
                    throw new Exception("authData가 설정되지 않았습니다.");
                }
            }
        }
        /// <summary>
        /// Build passes Data["code"], Data["opt_type"] and Data["opt_type_select"] to this
        /// delegate. When it is set, those three keys must be present or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public Func<string, string,string, parameterSet> SetOption { get; set; }
        /// <summary>
        /// Build calls this only when both it and the constructor's authData are non-null.
        /// </summary>
        public Func<List<DProdAuthData>, parameterSet> SetAuthData { get; set; }


        public parameterSet Build()
        {
            // A builder whose rules have no validators may build without calling Validate.
            // Validated is never reset, so rules added after a successful Validate go unchecked.
            if(Validated==false)
            {
                if(Rules.Any(rule=>rule.ValidateList.Count()!=0))
                {
                    throw new Exception("유효성 검사에 실패하였거나, 유효성 검사를 거치지 않았습니다.");
                }
            }

            foreach(var rule in Rules.Where(rule=>rule.map!=null))
            {
                // Stays empty when nameInEMP is null or missing from Data, so map still runs and
                // receives an empty string.
                string value = "";

                if(rule.nameInEMP!=null && Data.ContainsKey(rule.nameInEMP))
                {
                    value = Data[rule.nameInEMP];
                }

                var dependency= ExtractDependency(rule.dependency);

                // With TryCatch사용, an exception from the map or the merge is rethrown with
                // UnexpectedExceptionMessage and the original as inner exception. With
                // TryCatch사용안함 it propagates unchanged.
                if(UseTryCatch==UseTryCatch.TryCatch사용)
                {
                    try
                    {
                        var data = rule.map(value, dependency);
                        vdata.Add(data);
                    }
                    catch(Exception ex)
                    {
                        throw new Exception(UnexpectedExceptionMessage,ex);
                    }
                }
                else if(UseTryCatch==UseTryCatch.TryCatch사용안함)
                {
                    var data = rule.map(value, dependency);
                    vdata.Add(data);
                }
            }

            // Runs after all maps, so the raw source value overwrites only the first value a map
            // produced under the mall name. Rules whose nameInEMP is absent from Data are skipped.
            foreach (var rule in Rules.Where(rule=> !string.IsNullOrEmpty(rule.nameInMall) && !string.IsNullOrEmpty(rule.nameInEMP) && Data.ContainsKey(rule.nameInEMP)))
            {
                // If the maps left ["10","20"] under the mall name and the source holds "15", the
                // key ends as ["15","20"]. If no map produced that key, Edit adds it as a one-item
                // list.
                vdata.Edit(rule.nameInMall, Data[rule.nameInEMP]);
            }

            if(SetOption!=null)
            {
                var data = SetOption(Data["code"], Data["opt_type"], Data["opt_type_select"]);

                vdata.Add(data);
            }

            if(SetAuthData!=null && AuthData!=null)
            {
                var data = SetAuthData(AuthData);
                vdata.Add(data);
            }
            
            // Returns the field itself, so later Add or Edit calls on the builder change the
            // returned set.
            return vdata;
        }


        bool Validated { get; set; } = false;
        /// <summary>
        /// Skips any rule without a nameInEMP, or whose key is absent from Data, so a missing field
        /// is never reported. At the 유효성검사실패시리턴 level all failures are collected. At the exception
        /// level the first failure throws and Validated is not set.
        /// </summary>
        public List<ValidateResult> Validate()
        {
            var failedList = new List<ValidateResult>();
            foreach (var rule in Rules)
            {
                if (rule.nameInEMP != null && Data.ContainsKey(rule.nameInEMP))
                {
                    var value = Data[rule.nameInEMP];
                    var dependency = ExtractDependency(rule.dependency);
                    foreach(var validate in rule.ValidateList.Where(validate=>validate.Action==DAction.공용))
                    {
                        if(validate.Validate1!=null)
                        {
                            // A bool validator signals failure by returning true.
                            if (validate.Validate1(value, dependency))
                            {
                                failedList.Add(ErrorByValidateLevel(validate.Message));
                            }
                        }
                        if(validate.Validate2!=null)
                        {
                            var result = validate.Validate2(value, dependency);
                            if (result.ValidateFailed)
                            {
                                // A message of "max {arg}" with a result Message of "100" reports
                                // "max 100".
                                failedList.Add(ErrorByValidateLevel(validate.Message.Replace("{arg}", result.Message)));
                            }
                        }
                    }
                    
                    if(rule.type==DataType.숫자)
                    {
                        int i;
                        // int.TryParse is used, so "12.5", an empty string, or a value beyond the
                        // int range fails the numeric check.
                        if(!int.TryParse(value,out i))
                        {
                            failedList.Add(ErrorByValidateLevel($"{rule.nameInEMP}은 숫자형식이나, 숫자로 변환에 실패하였습니다."));
                        }
                    }
                    if(rule.type==DataType.날짜)
                    {
                        DateTime d;
                        // DateTime.TryParse reads the current culture's formats, so the same text
                        // can pass under one culture and fail under another.
                        if(!DateTime.TryParse(value,out d))
                        {
                            failedList.Add(ErrorByValidateLevel($"{rule.nameInEMP}은 날짜형식이나, 날짜로 변환에 실패하였습니다."));
                        }
                    }

                    // An action without a case here runs no action-specific validators.
                    switch (Action)
                    {
                        //해당 액션에 해당하는 규칙만 실행 
                        case DAction.상품등록:
                            foreach (var validate in rule.ValidateList.Where(validate => validate.Action==DAction.상품등록))
                            {
                                if (validate.Validate1 != null)
                                {
                                    if (validate.Validate1(value, dependency))
                                    {
                                        failedList.Add(ErrorByValidateLevel(validate.Message));
                                    }
                                }
                                if (validate.Validate2 != null)
                                {
                                    var result = validate.Validate2(value, dependency);
                                    if (result.ValidateFailed)
                                    {
                                        failedList.Add(ErrorByValidateLevel(validate.Message.Replace("{arg}", result.Message)));
                                    }
                                }
                            }
                            break;
                        case DAction.상품수정:
                            foreach (var validate in rule.ValidateList.Where(validate => validate.Action == DAction.상품수정))
                            {
                                if (validate.Validate1 != null)
                                {
                                    if (validate.Validate1(value, dependency))
                                    {
                                        failedList.Add(ErrorByValidateLevel(validate.Message));
                                    }
                                }
                                if (validate.Validate2 != null)
                                {
                                    var result = validate.Validate2(value, dependency);
                                    if (result.ValidateFailed)
                                    {
                                        failedList.Add(ErrorByValidateLevel(validate.Message.Replace("{arg}", result.Message)));
                                    }
                                }
                            }
                            break;
                        case DAction.상품재등록:
                            foreach (var validate in rule.ValidateList.Where(validate => validate.Action == DAction.상품재등록))
                            {
                                if (validate.Validate1 != null)
                                {
                                    if (validate.Validate1(value, dependency))
                                    {
                                        failedList.Add(ErrorByValidateLevel(validate.Message));
                                    }
                                }
                                if (validate.Validate2 != null)
                                {
                                    var result = validate.Validate2(value, dependency);
                                    if (result.ValidateFailed)
                                    {
                                        failedList.Add(ErrorByValidateLevel(validate.Message.Replace("{arg}", result.Message)));
                                    }
                                }
                            }
                            break;

                    }
                    

                    if (!string.IsNullOrEmpty(rule.regexPattern))
                    {
                        // IsMatch succeeds on a match anywhere in the value unless the pattern is
                        // anchored.
                        if(!Regex.IsMatch(value,rule.regexPattern))
                        {
                            failedList.Add(ErrorByValidateLevel(rule.regexPatternErrorMessage));
                        }
                    }
                }
            }

            // An empty list means every check passed, which is the state Build's guard accepts.
            if(failedList.Count==0)
            {
                Validated = true;
            }

            return failedList;
        }



        /// <summary>
        /// Maps every requested key to its Data value. Missing plain keys map to an empty string
        /// and range keys are expanded. A null array gives an empty dictionary.
        /// </summary>
        Dictionary<string, string> ExtractDependency(string[] dependencies)
        {
            if (dependencies == null)
                return new Dictionary<string, string>();

            Dictionary<string, string> dependency = new Dictionary<string, string>();

            dependency = Data.Where(keyValue => dependencies.Contains(keyValue.Key)).ToDictionary(keyValue => keyValue.Key, KeyValue=>KeyValue.Value);
            foreach (var stringDependency in dependencies.Where(dependency=>dependency.Contains("~")))
            {
                // Matches prefix{from~to}suffix, where the prefix is at least one non-digit and
                // the suffix has no digits. opt{1~3}_name yields opt1_name, opt2_name and
                // opt3_name, each with its Data value or an empty string. When from exceeds to,
                // nothing is added.
                var match = Regex.Match(stringDependency, "([^0-9]+){([0-9]+)~([0-9]+)}([^0-9]*)");

                if(match.Success)
                {
                    int i, j;
                    if(int.TryParse(match.Groups[2].ToString(),out i) && int.TryParse(match.Groups[3].ToString(),out j))
                    {
                        string Key1stPart = match.Groups[1].ToString();
                        string Key2ndPart = match.Groups[4].ToString();

                        for(int k=i;k<=j;k++)
                        {
                            string Key = Key1stPart + k.ToString() + Key2ndPart;

                            if(Data.ContainsKey(Key))
                            {
                                // Dictionary.Add throws ArgumentException when an expanded key is
                                // already present. This happens when the key is also listed as a
                                // plain key that exists in Data, or when two ranges overlap.
                                dependency.Add(Key, Data[Key]);
                            }
                            else
                            {
                                dependency.Add(Key, "");
                            }
                        }
                    }
                }
            }

            // Range keys are never in the dictionary themselves, so the regex below keeps them
            // from being added as plain keys.
            if(dependencies.Any(key => !dependency.ContainsKey(key)))
            {
                var exceptKeyValuePairs=dependencies.Except(dependency.Keys);

                foreach(var exceptKeyValuePair in exceptKeyValuePairs)
                {
                    if (!Regex.IsMatch(exceptKeyValuePair, "([^0-9]+){([0-9]+)~([0-9]+)}([^0-9]*)"))
                    {
                        dependency.Add(exceptKeyValuePair, "");
                    }
                }
                
            }

            return dependency;
        }


        /// <summary>
        /// A null or empty message throws ArgumentException at every level. 유효성검사실패시예외 throws the
        /// message as an Exception, so Validate stops at the first failure. 유효성검사실패시리턴 wraps it in
        /// a ValidateResult for the returned list.
        /// </summary>
        public ValidateResult ErrorByValidateLevel(string message)
        {
            if(string.IsNullOrEmpty(message))
            {
                throw new ArgumentException("message는 빈값 또는 NULL일 수 없습니다.");
            }

            switch (ValidateErrorLevel)
            {
                case ValidateErrorLevel.유효성검사실패시예외:
                    throw new Exception(message);
                case ValidateErrorLevel.유효성검사실패시리턴:
                    {
                        return new ValidateResult(false, message);
                    }
                default:
                    throw new ArgumentException("잘못된 ValidateLevel입니다.");
            }
        }
        





        /// <summary>
        /// These write straight into the set Build fills. Values added before Build come first in
        /// each key's list, ahead of mapped values.
        /// </summary>
        public void Edit(string name,string value)
        {
            this.vdata.Edit(name, value);
        }


        public void Add(string name,string value)
        {
            this.vdata.Add(name, value);
        }

        public void Add(parameterSet another)
        {
            this.vdata.Add(another);
        }
        /// <summary>
        /// Rules run in the order added, which sets the order of values under a shared output key.
        /// </summary>
        public void AddRule(ParameterRule rule)
        {
            this.Rules.Add(rule);
        }
    }
}
