/*
 * Runs args[1] through SqlDal with later args as parameters; an empty args[0] uses the
 * parameterless constructor.
 */
#:project src/MyDal.csproj
using MyDal;

SqlDal dal = args[0] == "" ? new SqlDal() : new SqlDal(args[0]);
for (int i = 2; i < args.Length; i++)
    dal.Params.Add("p" + i, args[i]);
Console.WriteLine(dal.MExeCuteNonQuery(args[1]));
