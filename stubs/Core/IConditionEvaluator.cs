// Stand-in for the workbench host's condition evaluator interface; the module implements it.
namespace QuadeTra.Core
{
    public interface IConditionEvaluator
    {
        bool IsValid(object caller, Condition condition);
    }
}
