namespace sufferingshot.SystemControll
{
    /// <summary>
    /// 3-4の敵出現を管理する。3-3と同じ予定: waves 1 and 2 start at 5 s and 15 s and stop at 120 s
    /// and 150 s, and goal wave 0 starts once the timer passes limitTime.
    /// </summary>
    public class Stage3_4Operation : Stage3_3Operation
    {
    }
}
