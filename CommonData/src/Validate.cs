using System;
using System.Collections.Generic;

namespace CommonData
{
    /// <summary>
    /// ParameterRule 의 값 형식 (ParameterSetBuilder.Validate 가 숫자/날짜 변환을 검사한다).
    /// </summary>
    public enum DataType
    {
        문자열,
        숫자,
        날짜
    }

    /// <summary>
    /// 유효성 검사 실패를 예외로 던질지, 결과 목록으로 돌려줄지.
    /// </summary>
    public enum ValidateErrorLevel
    {
        유효성검사실패시예외,
        유효성검사실패시리턴
    }

    /// <summary>
    /// ParameterSetBuilder.Build 에서 매핑 함수의 예외를 감쌀지 여부.
    /// </summary>
    public enum UseTryCatch
    {
        TryCatch사용안함,
        TryCatch사용
    }

    /// <summary>
    /// 검사 하나의 결과. 검사 성공 여부와 메세지를 담는다.
    /// </summary>
    public class ValidateResult
    {
        public ValidateResult(bool success, string message)
        {
            ValidateFailed = !success;
            Message = message;
        }

        public bool ValidateFailed { get; private set; }
        public string Message { get; private set; }
    }

    /// <summary>
    /// ParameterRule 에 붙는 검사 하나: Validate1 은 실패시 true 를, Validate2 는 ValidateResult 를 돌려준다.
    /// Action 이 공용이면 모든 동작에서, 아니면 그 동작에서만 실행된다.
    /// </summary>
    public class Validate
    {
        public Validate(Func<string, Dictionary<string, string>, bool> validate1, Func<string, Dictionary<string, string>, ValidateResult> validate2, string message, DAction action)
        {
            Validate1 = validate1;
            Validate2 = validate2;
            Message = message;
            Action = action;
        }

        public Func<string, Dictionary<string, string>, bool> Validate1 { get; private set; }
        public Func<string, Dictionary<string, string>, ValidateResult> Validate2 { get; private set; }
        public string Message { get; private set; }
        public DAction Action { get; private set; }
    }
}
