/// <summary>
/// Declares an empty class whose behavior comes entirely from its Singleton base.
/// </summary>
public class InitData_ios : Singleton<InitData_ios>
{
   
}
