/*
 * Describes how one input field becomes output parameters, and holds those parameters as
 * multi-valued string lists. ParameterRule is set up by chained calls that each set a member and
 * return the same instance. Every Map overload reduces to one delegate that takes the field value
 * and a dependency dictionary. Every validator overload reduces to a Validate entry tagged with
 * the action it applies to. parameterSet keeps each key's values in a private list dictionary that
 * its Add, Edit, Dll and text conversions read and write, not in the dictionary it inherits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace CommonData
{
    public class ParameterRule
    {
        /// <summary>
        /// Every rule starts as DataType.문자열 with no validators, so the builder adds no numeric or
        /// date conversion check unless Type is called. The constructor is private, so Create is
        /// the only way to get an instance.
        /// </summary>
        private ParameterRule()
        {
            type = DataType.문자열;

            ValidateList = new List<Validate>();
        }
        /// <summary>
        /// Sets only the name. nameInEMP, nameInMall, regexPattern, map and dependency stay null
        /// until their setters run.
        /// </summary>
        public static ParameterRule Create(string name)
        {
            return new ParameterRule { name = name };
        }
        public string name { get; private set; }
        public string nameInEMP { get; private set; }
        /// <summary>
        /// Key read from the builder's source data, both for validation and as the value passed to
        /// map.
        /// </summary>
        public ParameterRule NameInEMP(string _nameInEMP)
        {
            this.nameInEMP = _nameInEMP;
            return this;
        }
        /// <summary>
        /// Copies nameInEMP as it is at call time, so NameInEMP must be called first. If it is
        /// called earlier it copies null, and Build's overwrite by mall name then skips this rule.
        /// </summary>
        public ParameterRule SameNameOfEMP()
        {
            this.nameInMall = nameInEMP;
            return this;
        }
        public string nameInMall { get; private set; }
        public ParameterRule NameInMall(string _nameInMall)
        {
            this.nameInMall = _nameInMall;
            return this;
        }
        public DataType type { get; private set; }
        /// <summary>
        /// Only 숫자 and 날짜 make the builder add a conversion check; any other type adds none.
        /// </summary>
        public ParameterRule Type(DataType _valueType)
        {
            this.type = _valueType;
            return this;
        }
        public string regexPattern { get; private set; }
        public string regexPatternErrorMessage { get; private set; }
        /// <summary>
        /// The error message must be non-empty because ErrorByValidateLevel rejects empty messages
        /// when the pattern fails.
        /// </summary>
        public ParameterRule RegexPattern(string _regexPattern,string _errorMessage)
        {
            this.regexPattern = _regexPattern;
            this.regexPatternErrorMessage = _errorMessage; 
            return this;
        }


        //map
         public Func<string, Dictionary<string, string>, parameterSet> map { get;private set; }
        /// <summary>
        /// Each Map overload replaces any earlier mapping and stores one delegate of this shape.
        /// Build calls it with the source value (an empty string when the source key is absent) and
        /// the dictionary resolved from the dependency keys.
        /// </summary>
        public ParameterRule Map(Func<string, Dictionary<string, string>, parameterSet> _map)
        {
            this.map = _map;
            return this;
        }
        /// <summary>
        /// Wraps the callback so the dependency dictionary is ignored.
        /// </summary>
        public ParameterRule Map(Func<string,  parameterSet> _map)
        {
            this.map = AddDependencyArg(_map);
            return this;
        }
        /// <summary>
        /// Wraps the callback so the field's own value is ignored and only the dependency
        /// dictionary is passed.
        /// </summary>
        public ParameterRule Map(Func<Dictionary<string, string>, parameterSet> _map)
        {
            this.map = RemoveDependencyArg(_map);
            return this;
        }
        /// <summary>
        /// The field value is ignored, and the returned dictionary becomes a parameterSet with one
        /// value per key.
        /// </summary>
        public ParameterRule Map(Func<Dictionary<string, string>, Dictionary<string, string>> _map)
        {
            this.map = FromDictionaryToParameterSet(_map);
            return this;
        }
        public ParameterRule Map(Func<string, Dictionary<string, string>, Dictionary<string, string>> _map)
        {
            this.map = (value,dependency) => DictToParameterSet(_map(value,dependency));
            return this;
        }
        /// <summary>
        /// Ignores dependencies, then turns the returned dictionary into one value per key.
        /// </summary>
        public ParameterRule Map(Func<string, Dictionary<string, string>> _map)
        {
            this.map = (value, dependency) => DictToParameterSet(AddDependencyArg(_map)(value, dependency));
            return this;
        }
        /// <summary>
        /// Ignores both the value and the dependencies.
        /// </summary>
        public ParameterRule Map(Func<Dictionary<string, string>> _map)
        {
            this.map = (value, dependency) => AddDependencyArg(_map)(value, dependency);
            return this;
        }
        public ParameterRule Map(Func<parameterSet> _map)
        {
            this.map = (value, dependency) => _map();
            return this;
        }
        /// <summary>
        /// Validators accumulate in call order, and no call replaces an earlier one. For the bool
        /// forms the builder counts a return of true as a failure. For the ValidateResult forms it
        /// checks ValidateFailed and substitutes the result's Message for {arg} in the error
        /// message.
        /// </summary>
        public List<Validate> ValidateList { get; private set; }
        /// <summary>
        /// 공용 entries run for every builder action, before the type, action-specific and regex
        /// checks.
        /// </summary>
        public ParameterRule CommonValidate(Func<string, Dictionary<string, string>, bool> _validate,string _errorMessage)
        {
            ValidateList.Add(new Validate(_validate, null, _errorMessage,DAction.공용));
            
            return this;
        }
        public ParameterRule CommonValidate(Func<string, Dictionary<string, string>, ValidateResult> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(null, _validate, _errorMessage, DAction.공용));

            return this;
        }
        public ParameterRule CommonValidate(Func<string, bool> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(AddDependencyArg(_validate), null, _errorMessage, DAction.공용));

            return this;
        }
        public ParameterRule CommonValidate(Func<string, ValidateResult> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(null, AddDependencyArg(_validate), _errorMessage, DAction.공용));

            return this;
        }
        /// <summary>
        /// 상품등록 entries run only when the builder's action is 상품등록. The Edit and ReRegist groups
        /// below follow the same pattern for 상품수정 and 상품재등록.
        /// </summary>
        public ParameterRule RegistValidate(Func<string, Dictionary<string, string>, bool> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(_validate, null, _errorMessage, DAction.상품등록));

            return this;
        }
        public ParameterRule RegistValidate(Func<string, Dictionary<string, string>, ValidateResult> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(null, _validate, _errorMessage, DAction.상품등록));

            return this;
        }
        public ParameterRule RegistValidate(Func<string, bool> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(AddDependencyArg(_validate), null, _errorMessage, DAction.상품등록));

            return this;
        }
        public ParameterRule RegistValidate(Func<string, ValidateResult> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(null, AddDependencyArg(_validate), _errorMessage, DAction.상품등록));

            return this;
        }
        public ParameterRule EditValidate(Func<string, Dictionary<string, string>, bool> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(_validate, null, _errorMessage, DAction.상품수정));

            return this;
        }
        public ParameterRule EditValidate(Func<string, Dictionary<string, string>, ValidateResult> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(null, _validate, _errorMessage, DAction.상품수정));

            return this;
        }
        public ParameterRule EditValidate(Func<string, bool> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(AddDependencyArg(_validate), null, _errorMessage, DAction.상품수정));

            return this;
        }
        public ParameterRule EditValidate(Func<string, ValidateResult> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(null, AddDependencyArg(_validate), _errorMessage, DAction.상품수정));

            return this;
        }
        public ParameterRule ReRegistValidate(Func<string, Dictionary<string, string>, bool> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(_validate, null, _errorMessage,DAction.상품재등록));

            return this;
        }
        public ParameterRule ReRegistValidate(Func<string, Dictionary<string, string>, ValidateResult> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(null,_validate,_errorMessage,DAction.상품재등록));


            return this;
        }
        public ParameterRule ReRegistValidate(Func<string, bool> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(AddDependencyArg(_validate),null, _errorMessage,DAction.상품재등록));


            return this;
        }
        public ParameterRule ReRegistValidate(Func<string, ValidateResult> _validate, string _errorMessage)
        {
            ValidateList.Add(new Validate(null,AddDependencyArg(_validate),_errorMessage,DAction.상품재등록));

            return this;
        }
        



        /// <summary>
        /// Source keys handed to map and to validators as a dictionary. The builder expands an
        /// entry such as opt{1~3}_name into opt1_name, opt2_name and opt3_name, and gives keys
        /// absent from the source data an empty string.
        /// </summary>
        public string[] dependency { get; private set; }
        public ParameterRule Dependency(string[] _Dependency)
        {
            this.dependency = _Dependency;
            return this;
        }




        /// <summary>
        /// These adapters lift single-argument callbacks to the two-argument shape stored in map
        /// and ValidateList by discarding the dependency dictionary.
        /// </summary>
        static Func<string, Dictionary<string, string>, bool> AddDependencyArg(Func<string, bool> func)
        {
            return (value, dependency) => { return func(value); }; 
        }
        static Func<string, Dictionary<string, string>, ValidateResult> AddDependencyArg(Func<string, ValidateResult> func)
        {
            return (value,dependency) => { return func(value); };
        }
        static Func<string, Dictionary<string, string>, Dictionary<string, string>> AddDependencyArg(Func<string, Dictionary<string, string>> func)
        {
            return (value, dependency) => { return func(value); }; 
        }
        static Func<string, Dictionary<string, string>, parameterSet> AddDependencyArg(Func<string, parameterSet> func)
        {
            return (value, dependency) => { return func(value); };
        }
        static Func<string, Dictionary<string, string>, parameterSet> RemoveDependencyArg(Func<Dictionary<string, string>, parameterSet> func)
        {
            return (value, dependency) => { return func(dependency); };
        }

        /// <summary>
        /// The value argument is dropped and the dependency dictionary goes to the callback.
        /// </summary>
        public static Func<string, Dictionary<string, string>, parameterSet> FromDictionaryToParameterSet(Func<Dictionary<string,string>, Dictionary<string, string>> func)
        {
            return (value, dependency) => { return DictToParameterSet(func(dependency)); };
        }
        static Func<string, Dictionary<string, string>, parameterSet> AddDependencyArg(Func<Dictionary<string, string>> func)
        {
            return (value, dependency) => { return DictToParameterSet(func()); };
        }
        /// <summary>
        /// Each key becomes a one-item list, and an empty dictionary yields an empty set.
        /// </summary>
        static parameterSet DictToParameterSet(Dictionary<string,string> dict)
        {
            parameterSet data = new parameterSet();

            foreach (var d in dict)
            {
                data.Add(d.Key, d.Value);
            }

            return data;
        }
    }





    /// <summary>
    /// Keeps values per key as ordered lists so one key can hold several values, which DataToString
    /// writes as repeated key=value pairs.
    /// </summary>
    public class parameterSet : Dictionary<string,List<string>>
    {
        /// <summary>
        /// getParameter hands out this same instance, so changes made through it show up here.
        /// </summary>
        private Dictionary<string, List<string>> parameterData;

        public parameterSet()
        {
            parameterData = new Dictionary<string, List<string>>();
        }




        //1개 컬럼 엮기
        public void Add(string key,string value)
        {
            // Appends to the key's existing list, or starts a one-item list. Duplicate values are
            // kept.
            List<string> temp = new List<string>();

            if(parameterData.ContainsKey(key))
            {
                temp = parameterData[key];
                temp.Add(value);
                parameterData[key] = temp;
            }
            else
            {
                temp.Add(value);

                parameterData.Add(key, temp);
            }
        }
        /// <summary>
        /// Merges another set into this one. For keys already present, its items are appended in
        /// order. For new keys, the other set's list object itself is stored, so later changes to
        /// that list through either set show in both.
        /// </summary>
        public void Add(parameterSet data)
        {
            List<string> temp = new List<string>();

            foreach (var d in data.getParameter())
            {
                temp = data.parameterData[d.Key];

                if (parameterData.ContainsKey(d.Key))
                {
                    parameterData[d.Key].AddRange(temp);
                }
                else
                {
                    parameterData.Add(d.Key, temp);
                }              
            }
        }




        //여러개의 컬럼 엮기
        public enum addMethode
        {
            add,all
        }

        //해당 addMethode를 사용하면 여러개의 리스트를 한번에 집어넣을 수 있음 
        public void Add(string key, List<string> value, addMethode addtype)
        {
            // add타입의 경우 이전에 저장된 리스트뒤로 추가됨
            if (addtype == addMethode.add)
            {
                // With a new key the caller's list is stored as is rather than copied, so the
                // caller still shares it. With an existing key its items are appended one by one.
                List<string> temp = new List<string>();

                if(parameterData.ContainsKey(key))
                {
                    temp = parameterData[key];

                    foreach (var d in value)
                    {
                        temp.Add(d);
                    }
                    parameterData[key] = temp;
                }
                else
                {
                    parameterData.Add(key, value);
                }
            }
            //all타입의 경우 저장되는 리스트 자체가 바뀜
            else if(addtype == addMethode.all)
            {
                // Replaces the stored list with the caller's list object and drops the previous
                // items.
                if (parameterData.ContainsKey(key))
                {
                    parameterData[key] = value;
                }
                else
                {
                    parameterData.Add(key, value);
                }

            }
        }




        // 1개 컬럼 수정
        public void Edit(string key,string value)
        {
            // Overwrites only index 0, so ["a","b"] becomes ["x","b"] after Edit(key,"x"). A key
            // whose list is empty throws ArgumentOutOfRangeException, and a missing key is added
            // as a one-item list.
            if(parameterData.ContainsKey(key))
            {
                List<string> temp = new List<string>();

                temp = parameterData[key];
                temp[0] = value;
                parameterData[key] = temp;
            }
            else
            {
                Add(key, value);
            }
        }
        //여러개의 컬럼 중 수정
        public void Edit(string key, string value,int listKey)
        {
            // A missing key is ignored, while an index outside the stored list throws
            // ArgumentOutOfRangeException.
            if(parameterData.ContainsKey(key))
            {
                List<string> temp = new List<string>();

                temp = parameterData[key];
                temp[listKey] = value;
                parameterData[key] = temp;
            }
        }




        //컬럼 전체 수정
        public void EditAll(string key,string value)
        {
            // A missing key is added below with the value as its only item.
            List<string> temp = new List<string>();

            if (parameterData.ContainsKey(key)) temp = parameterData[key];

            // Keeps the item count: ["a","b"] becomes [value, value].
            for(int i=0; i < temp.Count ; i++)
            {
                temp[i] = value;    
            }

            if (parameterData.ContainsKey(key))
            {
                parameterData[key] = temp;
            }
            else
            {
                Add(key, value);
            }
           
        }
        public void EditAll(string key,List<string> value)
        {
            // Both branches store the caller's list object itself, so the caller's later changes
            // to it show here.
            if(parameterData.ContainsKey(key))
            {
                parameterData[key] = value;
            }
            else 
            {
                Add(key, value, addMethode.all);
            }
        }




        //1개 컬럼 삭제
        public void Dll(string key)
        {
            if(parameterData.ContainsKey(key))
            {
                parameterData.Remove(key);
            }
        }
        //여러개의 컬럼 중 삭제
        public void Dll(string key,int ListKey)
        {
            // The key stays even when its list becomes empty. An index out of range throws
            // ArgumentOutOfRangeException.
            if(parameterData.ContainsKey(key))
            {
                parameterData[key].RemoveAt(ListKey);
            }
        }


        //컬럼 전체 삭제
        public void DllAll(string key)
        {
            // Splits on commas without trimming, so "a,b" removes a and b, but "a, b" looks for "
            // b". Absent names are skipped.
            string[] NODELLKEY = key.Split(',');

            foreach (var d in NODELLKEY)
            {
                Dll(d);
            }
        }
        public void DllAll(string key, char cutText)
        {
            string[] NODELLTEXT = key.Split(cutText);

            foreach (var d in NODELLTEXT)
            {
                Dll(d);
            }
        }




        //전체 컬럼을 텍스트로 변환
        public string DataToString()
        {
            // Joins key=value pairs with &, once per item and without URL encoding, so {a:[1,2],
            // b:[3]} gives "a=1&a=2&b=3". A key with an empty list writes no pair but still adds
            // its separator, so {a:[], b:[3]} gives "&b=3".
            string strdata = "";
            int i = 1;
            foreach (var d in parameterData)
            {
                int j = 1;
                foreach (var DD in d.Value)
                {
                    strdata = strdata + d.Key + "=" + DD;

                    if (d.Value.Count != j) strdata += "&";

                    j = j + 1;
                }

                if (parameterData.Count != i) strdata += "&";

                i = i + 1;
            }

            return strdata;
        }
        //텍스트를 전체 컬럼로 변환
        public void StringToData(string parametertext)
        {
            // Splits on & and then =, appending each value with Add. A segment without = throws
            // IndexOutOfRangeException; this includes an empty input or the leading & left by an
            // empty list. Anything after a second = in a segment is dropped.
            string[] data = parametertext.Split('&');

            foreach (var s in data)
            {
                string[] ss = s.Split('=');

                Add(ss[0], ss[1]);
            }
        }

        

        /// <summary>
        /// Returns the live internal dictionary, not a copy.
        /// </summary>
        public Dictionary<string, List<string>> getParameter()
        {
            return parameterData;
        }




        /// <summary>
        /// A one-item key is printed on one line, a multi-item key as a nested block indexed from
        /// 0, and a key with an empty list is left out. Any exception is caught, and its message is
        /// returned in place of the dump.
        /// </summary>
        public string xmp()
        {
            try
            {
                var sb = new StringBuilder();
                sb.AppendLine("Array");
                sb.AppendLine("(");
                int j = 0;

                getParameter().ToList().ForEach(k =>
                {
                    if (k.Value.Count == 1)
                    {
                        sb.AppendLine("    [" + k.Key + "] => " + k.Value[0]);
                    }
                    else if (k.Value.Count > 1)
                    {
                        sb.AppendLine("    [" + k.Key + "] => Array");
                        sb.AppendLine("        (");
                        j = 0;
                        k.Value.ForEach(val =>
                        {
                            sb.AppendLine("            [" + j + "] => " + val);
                            j++;
                        });
                        sb.AppendLine("        )");
                    }
                });
                sb.AppendLine(")");
                return sb.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

    }

}
