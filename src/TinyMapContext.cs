/*
 * Registers TinyMapper bindings between Person and PersonDto in both directions and for lists of
 * each, and exposes one generic map call. InitMapping must run before any GetMapObject call.
 */
using System.Collections.Generic;
using Nelibur.ObjectMapper;
using TinyMapperDemo.DtoModels;
using TinyMapperDemo.Models;

namespace TinyMapperDemo
{
   public static  class TinyMapContext
    {
        /// <summary>
        /// 初始化配置
        /// </summary>
        public static void InitMapping()
        {
            // Name and UserName differ, so the configured Bind calls below pair them explicitly.
            TinyMapper.Bind<Person, PersonDto>();

            TinyMapper.Bind<Person, PersonDto>(config =>
            {
                // Id is excluded in this direction, so a DTO made with this configuration gets no
                // Id.
                config.
                Ignore(x => x.Id);

                config.Bind
              (
              x => x.Name, y => y.UserName
              );
                config.Bind
             (
             x => x.Age, y => y.Age
             );
            });

            TinyMapper.Bind<Person, PersonDto>(config =>
            {
                config.
                Ignore(x => x.Id);

                config.Bind
              (
              x => x.Name, y => y.UserName
              );
                config.Bind
             (
             x => x.Age, y => y.Age
             );

                // Address is carried as a nested object and Emails as a list; Test3 relies on
                // both.
                config.Bind(x => x.Address, y => y.Address);
                config.Bind(x => x.Emails, y => y.Emails);
            });

            TinyMapper.Bind<PersonDto, Person>();

            TinyMapper.Bind<PersonDto, Person>(config =>
            {
                // Unlike the forward direction, Id is bound here.
                config.Bind(x => x.Id, y => y.Id);

                config.Bind(x => x.UserName, y => y.Name);
                config.Bind(x => x.Age, y => y.Age);
            });
            TinyMapper.Bind<PersonDto, Person>(config =>
            {
                config.Bind(x => x.Id, y => y.Id);

                config.Bind(x => x.UserName, y => y.Name);
                config.Bind(x => x.Age, y => y.Age);

                config.Bind(x => x.Address, y => y.Address);
                config.Bind(x => x.Emails, y => y.Emails);
            });

            // Collection bindings are registered separately from the element bindings; Test4 maps
            // whole lists through them.
            TinyMapper.Bind<List<Person>, List<PersonDto>>();
            TinyMapper.Bind<List<PersonDto>, List<Person>>();
        }

        /// <summary>
        /// The source is passed as object, so TinyMapper picks the binding from its runtime type
        /// and the requested T, which must be a reference type.
        /// </summary>
        public static T GetMapObject<T>(object obj) where T : class
        {

            return TinyMapper.Map<T>(obj);
        }

    }
}
