/*
 * Extends the StaticImage repository with two single-image lookups: one taking no argument, one by
 * StaticImage_Type.
 */
using System;

using CoreData.Services.Repository;

using Cynevio.Domains;

namespace Cynevio.Services.Repository
{
	public interface IImageRepositoryService
		: IRepositoryService<Cynevio.Domains.StaticImage>
	{
		Cynevio.Domains.StaticImage Random();
        Cynevio.Domains.StaticImage FindType(StaticImage_Type type);
    }
}
