using System;

// Keywords is, as

/////////////////////////////////////////////////////////////////////
// Class Demonstrates Type Testing and Coercion

namespace TestingAndCoercingTypes
{
    ////////////////////////////////////////////////
    // A typical user-defined class

    class PlainObject
    {
    }

    ////////////////////////////////////////////////
    // Types class Demonstrates Type Coercion and Testing

    class Types
    {
        /// <summary>
        /// Main can set this private member only because it is declared inside Types.
        /// </summary>
        private string name { get; set; } = null;

        ////////////////////////////////////////////////
        // Main starts program execution

        static void Main(string[] args)
        {
            Console.Write("\n  Demonstrate Type Tesing and Coercion");
            Console.Write("\n ======================================\n");

            Types t1 = new Types();
            t1.name = "myType";

            // fill object array

            object[] arr;
            // The later casts index this array by position, so arr[0] must stay an int, arr[2] a
            // double and arr[3] the Types object; reordering it breaks them.
            arr = new object[5] { 1, "a string", 3.5, t1, new object() };

            /////////////////////////////////////////////////
            // Determine Types of objects

            for (int i = 0; i < arr.Length; ++i)
                Console.Write("\n  type of object held by arr[{0}] is: {1}", i, arr[i].GetType().Name);

            Console.Write("\n");

            /////////////////////////////////////////////////
            // Determine Types of objects Using Is Operator

            for (int i = 0; i < arr.Length; ++i)
            {
                // The is checks test the runtime type of each element; the plain object matches
                // none of them and falls to the final else.
                if (arr[i] is int)
                    Console.Write("\n  arr[{0}] holds int {1}", i, arr[i]);
                else if (arr[i] is string)
                    Console.Write("\n  arr[{0}] holds string \"{1}\"", i, arr[i]);
                else if (arr[i] is double)
                    Console.Write("\n  arr[{0}] holds double {1}", i, arr[i]);
                else if (arr[i] is Types)
                    Console.Write("\n  arr[{0}] holds Types with name {1}", i, t1.name);
                else
                    Console.Write("\n  arr[{0}] holds an unknown object", i);
            }

            Console.Write("\n");

            /////////////////////////////////////////////////
            // Use As Operator

            object[] arr1 = new object[2] { new PlainObject(), "a literal string" };

            // The bound 2 must match the length of arr1.
            for (int i = 0; i < 2; ++i)
            {
                // as yields null for the PlainObject instead of throwing, so the null test is the
                // only failure check.
                string s1 = arr1[i] as string;
                if (s1 == null)
                    Console.Write("\n  as operator returns null");
                else
                    Console.Write("\n  as operator returns {0}", arr1[i]);
            }

            Console.Write("\n");

            /////////////////////////////////////////////////
            // Demonstrate a number of casts
            //   some fail, some return a coerced value

            double d1;

            /////////////////////////////////////////////////
            // (double)arr[0]; wrong
         
            try
            {
                // arr[0] holds a boxed int, and unboxing must name that exact type, so casting it
                // straight to double throws InvalidCastException; the catch prints the message and
                // lets Main go on.
                d1 = (double)arr[0];   // throws exception because requires explicit unboxing
                Console.Write("\n  d = (double)arr[0]; yields: {0}", d1);
            }
            catch (Exception ex)
            {
                Console.Write("\n  {0} yields {1}", "d = (double)arr[0];", ex.Message);
            }
        
            /////////////////////////////////////////////////
            // d1 = (double)(int)arr[0]; works because explicit unboxing

            d1 = (int)arr[0];
            // Unboxing to int gives 1, which converts implicitly to double on assignment and
            // prints as 1.
            Console.Write("\n  d = (double)(int)arr[0]; yields: {0}", d1);

            /////////////////////////////////////////////////
            // d1 = (int)arr[0]; works because explicit unboxing then implicit conversion; 

            double d2 = (int)arr[0];
            Console.Write("\n  d = (int)arr[0]; yields: {0}", d2);

            /////////////////////////////////////////////////
            // virtual call, no unboxing required

            string s2 = arr[1].ToString();
            Console.Write("\n  arr[1].ToString() yields: \"{0}\"", s2);

            /////////////////////////////////////////////////
            // requires run-time coercion to string


            Console.Write("\n  arr[1] as string yields: \"{0}\"", arr[1] as string);

            /////////////////////////////////////////////////
            // requires explicit unboxing

            int i2 = (int)(double)arr[2];
            // Unboxing as double first matches the boxed 3.5; the outer cast to int then truncates
            // it, giving 3.
            Console.Write("\n  (int)(double)arr[2] yields: {0}", i2);

            /////////////////////////////////////////////////
            // requires run-time coercion 

            Console.Write("\n  (arr[3] as Types).name is: {0}", (arr[3] as Types).name);

            /////////////////////////////////////////////////
            // requires run-time coercion 

            if ((arr[3] as string) == null)
                Console.Write("\n  arr[3] as string returns null");
            else
                Console.Write("\n  arr[3] as string is: {0}", arr[3] as string);

            Console.Write("\n\n");
        }
    }
}
